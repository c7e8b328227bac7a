// Stand-in for the management console's framework (GfiAppFramework.Framework): the shared objects a host
// hands to its pages, the console's status-bar text, and requests between pages.
using System;
using System.Collections.Generic;

namespace GfiAppFramework
{
    public class FrameworkRequest
    {
        public string SenderId;
        public string TargetId;
        public string Method;
        public object[] Arguments;
        public bool Delivered;
    }

    public static class Framework
    {
        static readonly Dictionary<string, object> m_sharedObjects = new Dictionary<string, object>();
        static readonly Dictionary<string, PageControl> m_pages = new Dictionary<string, PageControl>();
        static readonly List<FrameworkRequest> m_requests = new List<FrameworkRequest>();
        static string m_statusBarText = "";

        public static event EventHandler StatusBarChanged;

        public static string StatusBarText
        {
            get { return m_statusBarText; }
        }

        public static List<FrameworkRequest> Requests
        {
            get { return m_requests; }
        }

        public static void SetSharedObject(string name, object value)
        {
            m_sharedObjects[name] = value;
        }

        public static object GetSharedObject(string name)
        {
            object value;
            m_sharedObjects.TryGetValue(name, out value);
            return value;
        }

        public static void SetStatusBar(string text)
        {
            m_statusBarText = text;
            if (StatusBarChanged != null)
                StatusBarChanged(null, EventArgs.Empty);
        }

        public static void RegisterPage(PageControl page)
        {
            m_pages[page.ID] = page;
        }

        // Delivers the request to the registered page with that id (on its UI thread when asked to post it);
        // every request is recorded, with whether a page received it.
        public static object SendRequest(string senderId, string targetId, string method, bool post, params object[] list)
        {
            FrameworkRequest request = new FrameworkRequest();
            request.SenderId = senderId;
            request.TargetId = targetId;
            request.Method = method;
            request.Arguments = list;
            m_requests.Add(request);

            PageControl page;
            if (!m_pages.TryGetValue(targetId, out page))
                return null;
            request.Delivered = true;
            if (post && page.IsHandleCreated)
            {
                page.BeginInvoke(new Func<string, string, object[], object>(page.OnRequest), senderId, method, list);
                return null;
            }
            return page.OnRequest(senderId, method, list);
        }
    }
}
