// Stand-in for WPS Presentation (the host program): the ribbon and add-in interfaces that the host
// hands to the add-in, and the ribbon control the host passes to each callback.
using System;

namespace Microsoft.Office.Core
{
    public interface IRibbonControl
    {
        string Id { get; }
    }

    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    /// <summary>The control the host passes to a ribbon callback.</summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id) { Id = id; }

        public string Id { get; private set; }
    }
}

namespace AddInDesignerObjects
{
    public enum ext_ConnectMode
    {
        ext_cm_AfterStartup = 0,
        ext_cm_Startup = 1
    }

    public enum ext_DisconnectMode
    {
        ext_dm_HostShutdown = 0,
        ext_dm_UserClosed = 1
    }

    public interface _IDTExtensibility2
    {
        void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);
        void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);
        void OnAddInsUpdate(ref Array custom);
        void OnStartupComplete(ref Array custom);
        void OnBeginShutdown(ref Array custom);
    }

    public interface IDTExtensibility2 : _IDTExtensibility2
    {
    }
}
