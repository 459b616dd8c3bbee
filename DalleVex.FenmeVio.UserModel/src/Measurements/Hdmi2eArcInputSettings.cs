/*
 * Handles the HDMI eARC input's capability data structure (CDS) choice. It keeps the current
 * choice in the input kind's CDS handle, maps it to and from blob names found in the blob store,
 * loads new structures from files and re-raises handle changes as CdsHandleChanged. Subscribing to
 * the handle in the constructor and unsubscribing in Dispose keep that event relay bound to this
 * object's lifetime.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.Core;
using System;
using System.Linq;
using DalleVex.API.Exceptions;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// HDMI 2.0 eARC Input
    /// </summary>
    public class Hdmi2eArcInputSettings : DigitalInputSettings, IHdmi2eArcInputSettings
    {
        private SignalPathSetupContext setup;

        /// <summary>
        /// The state value holding the chosen blob; null means no structure is selected.
        /// </summary>
        private ICustomKind_ReadWrite<BlobHandle> _cdsHandle;
        private Hdmi2EArcInputKind settings;

        /// <summary>
        /// Setting Handler constructor.
        /// </summary>
        public Hdmi2eArcInputSettings(SignalPathSetupContext context) : base(context)
        {
            setup = context;
            settings = setup.Hdmi2EArcInput;

            // Subscribed here and removed in Dispose so handle changes reach CdsHandleChanged.
            _cdsHandle = settings.CapabilityDataStructHandle;
            _cdsHandle.ValueChanged += OnCdsHandleChanged;

        }

        /// <summary>
        /// Get or set the selected BLOB
        /// </summary>
        public string SelectedCapabilityDataStructure
        {
            get
            {
                return InvokeServices.DoInvoke(
                    () =>
                    {
                        // An empty handle is reported as the localized "None" string, which the
                        // setter also accepts to clear it.
                        if (_cdsHandle.Value == null)
                            return ResourceService.ToResourceString(ResourceString.GenStr_None);
                        return _cdsHandle.Value.Name;
                    });
            }
            set
            {
                InvokeServices.DoInvoke(
                    () =>
                    {
                        BlobHandle selectedHandle = null;
                        // Null, empty or the localized "None" string skip the search, so the
                        // handle is cleared.
                        if (!string.IsNullOrEmpty(value) && string.CompareOrdinal(value,ResourceService.ToResourceString(ResourceString.GenStr_None)) != 0)
                        {
                            // The first blob of this type whose name matches wins; if none
                            // matches, selectedHandle stays null and the handle is cleared.
                            foreach (var blobHandle in BlobStore.Instance.GetBlobsOfType(BlobType.StructuredDataSanningHandle))
                            {
                                if (blobHandle.MatchesName(value))
                                {
                                    selectedHandle = blobHandle;
                                    break;
                                }
                            }
                        }

                        // Assigning the handle raises its ValueChanged, which is relayed as
                        // CdsHandleChanged.
                        _cdsHandle.Value = selectedHandle;
                    });
            }
        }

        /// <summary>
        /// Get a list of available capability data structures
        /// </summary>
        public string[] AvailableCapabilityDataStructures
        {
            get
            {
                // Lists names of every blob of the CDS blob type in store order; these are the
                // names the setter searches.
                return InvokeServices.DoInvoke(() =>
                    BlobStore.Instance.GetBlobsOfType(BlobType.StructuredDataSanningHandle).Select(bh => bh.Name).ToArray()
                );
            }
        }

        /// <summary>
        /// Load a capability data structure from a file
        /// </summary>
        public void LoadCapabilityDataStructure(string filename, bool replace)
        {
            InvokeServices.DoInvoke(
                () => { settings.LoadCdsFile(filename,replace); });
        }

        /// <summary>
        /// Raised when the CDS handle is changed
        /// </summary>
        public event EventHandler CdsHandleChanged;

        private void OnCdsHandleChanged(object sender, EventArgs e)
        {
            // Re-raised with this object as sender and empty arguments, so subscribers never see
            // the state handle itself.
            CdsHandleChanged?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Serialize the hdmi2eArc input settings to the given report.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
        }

        /// <summary>
        /// Dispose the setting handler
        /// </summary>
        public override void Dispose()
        {
            // Unhooked before the references are cleared, so the state no longer holds a delegate
            // to this object.
            _cdsHandle.ValueChanged -= OnCdsHandleChanged; 
            _cdsHandle = null;
            settings = null;
            base.Dispose();
        }
    }
}
