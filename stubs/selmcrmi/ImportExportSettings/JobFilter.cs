// Stand-in for the settings library's JobFilter: the logs, the serialized dialog condition (Tag)
// and the filter lines a job applies to one log type.
using System;
using System.Collections.Generic;
using selmcrmi.FiltersSettings;

namespace selmcrmi.ImportExportSettings
{
    public class JobFilter
    {
        public List<Guid> Logs { get; set; } = new List<Guid>();
        public string Tag { get; set; }
        public Filter Filter { get; set; } = new Filter();
    }
}
