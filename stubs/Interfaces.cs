// Stand-in for the host's plug-in contract: the interfaces, event delegates and enums that plug-ins use.
using System;
using AldaVio.Enums;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.Interfaces
{
    public interface IWorkspace
    {
    }

    /// <summary>
    /// The host creates the class, asks HasPermissionToRun, then calls Load; Unload when the plug-in goes.
    /// </summary>
    public interface IPluginCore
    {
        bool HasPermissionToRun(IWorkspace ws, Identity id);
        void Load(IWorkspace ws);
        void Unload(IWorkspace ws);
    }

    /// <summary>
    /// A page of the settings dialog.
    /// </summary>
    public interface ISettingsControlPanel
    {
        void GetSettings(Workspace ws);
        void SaveSettings(Workspace ws);
        void RestoreDefaults(Workspace ws);
        void ShowHelp(Workspace ws);
    }
}

namespace AldaVio.Delegates
{
    public delegate void QueryNextNumberDelegate(object sender, QueryNextNumberEventArgs e);

    public class QueryNextNumberEventArgs : EventArgs
    {
        public Cables AddedCable { get; set; }
        public CableErrors CableError { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void AfterLinkPointersDelegate(object sender, LinkPointersEventArgs e);

    public class LinkPointersEventArgs : EventArgs
    {
        public vdInsert SrcPointer { get; set; }
        public vdInsert DestPointer { get; set; }
        public vdDocument SrcDocument { get; set; }
        /// <summary>
        /// Null when the wire stays in the source drawing.
        /// </summary>
        public vdDocument DestDocument { get; set; }
    }
}

namespace AldaVio.Enums
{
    public enum CableErrors
    {
        None,
        NoSRCDeviceSystem,
        NoSRCSystem,
        UserAbortedCreation,
        UserSetCableNumberingManually,
        UserSetCable
    }
}
