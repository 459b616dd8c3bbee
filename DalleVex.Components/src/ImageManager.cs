/*
 * Adds a string property, APImageList, to controls at design time, and each control that takes it
 * gets one of its image lists by name. All instances share one static image list, which the first
 * instance loads from embedded resources. The setter takes the drop-down's names ("(none)",
 * "ImageManager", or the site name of an ImageList in the same container) and records each
 * assignment in a table. UpdateImageListPropertyOnComponents reapplies the recorded lists, and
 * Dispose clears them.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;

namespace DalleVex.Components
{
    [ProvideProperty("APImageList", typeof(Component))]
    public class ImageManager : Component, IExtenderProvider
    {
        /// <summary>
        /// Built during type initialization with no container, so it is normally the first instance
        /// and the one that loads the shared list.
        /// </summary>
        public static readonly ImageManager Instance = new ImageManager(null);
        private IContainer components;
        private Dictionary<Component, ImageList> componentImageListTable;
        private ImageList imageList1;
        private static ImageList singleImageList;
        private bool disposed = false;

        public ImageManager(IContainer container)
        {
            // Only the first instance runs InitializeComponent and owns the components container.
            // Later instances just point imageList1 at the shared list.
            if (singleImageList == null)
            {
                InitializeComponent();
                singleImageList = imageList1;
            }
            else
                imageList1 = singleImageList;
            
            if (container != null)
                container.Add(this);
            
            // Maps each component passed to SetAPImageList to the list last assigned to it. A null
            // value records the "(none)" choice.
            componentImageListTable = new Dictionary<Component, ImageList>();

        }

        public Image GetImage(ImageDescriptor i)
        {
            // The enum value is used directly as the list index, so a descriptor whose value is 13
            // returns Images[13]. Values at or beyond Count, and None, return null.
            int index = (int)i;
            if ((index < singleImageList.Images.Count) && (i != ImageDescriptor.None))
                return singleImageList.Images[index];
            else
                return null;
        }

        /// <summary>
        /// Returns the shared static list, whichever instance is asked.
        /// </summary>
        public ImageList ImageList { get { return singleImageList; } }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                            components.Dispose();
                        if (componentImageListTable != null)
                        {
                            // Each recorded component has its list set to null, including
                            // toolstrip item lists, before the table is dropped.
                            foreach (Component c in componentImageListTable.Keys)
                            {
                                UpdateImageListOnComponent(c, null);
                            }
                            componentImageListTable.Clear();
                            componentImageListTable = null;
                        }
                    }
                    
                    disposed = true;
                }
                finally
                {
                    // Call the Dispose method of the base class.
                    base.Dispose(disposing);
                }
            }
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageManager));
            this.imageList1 = new ImageList(components);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "bullet-unselected_16.png");
            this.imageList1.Images.SetKeyName(1, "data.png");
            this.imageList1.Images.SetKeyName(2, "Properties.png");
            this.imageList1.Images.SetKeyName(3, "reports.png");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "icon-signalpath_16.png");
            this.imageList1.Images.SetKeyName(7, "folder-open_16.png");
            this.imageList1.Images.SetKeyName(8, "fft.png");
            this.imageList1.Images.SetKeyName(9, "meters.png");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "");
            this.imageList1.Images.SetKeyName(12, "");
            this.imageList1.Images.SetKeyName(13, "Play.png");
            this.imageList1.Images.SetKeyName(14, "");
            this.imageList1.Images.SetKeyName(15, "NewProject2.png");
            this.imageList1.Images.SetKeyName(16, "print.png");
            this.imageList1.Images.SetKeyName(17, "copy.png");
            this.imageList1.Images.SetKeyName(18, "save.png");
            this.imageList1.Images.SetKeyName(19, "OpenProject.png");
            this.imageList1.Images.SetKeyName(20, "");
            this.imageList1.Images.SetKeyName(21, "");
            this.imageList1.Images.SetKeyName(22, "");
            this.imageList1.Images.SetKeyName(23, "");
            this.imageList1.Images.SetKeyName(24, "");
            this.imageList1.Images.SetKeyName(25, "Font.png");
            this.imageList1.Images.SetKeyName(26, "");
            this.imageList1.Images.SetKeyName(27, "zoom.png");
            this.imageList1.Images.SetKeyName(28, "ZoomExtent.png");
            this.imageList1.Images.SetKeyName(29, "");
            this.imageList1.Images.SetKeyName(30, "Annotate.png");
            this.imageList1.Images.SetKeyName(31, "limits.png");
            this.imageList1.Images.SetKeyName(32, "");
            this.imageList1.Images.SetKeyName(33, "");
            this.imageList1.Images.SetKeyName(34, "");
            this.imageList1.Images.SetKeyName(35, "prev.png");
            this.imageList1.Images.SetKeyName(36, "next.png");
            this.imageList1.Images.SetKeyName(37, "");
            this.imageList1.Images.SetKeyName(38, "");
            this.imageList1.Images.SetKeyName(39, "Close.png");
            this.imageList1.Images.SetKeyName(40, "scope monitor.png");
            this.imageList1.Images.SetKeyName(41, "Help.png");
            this.imageList1.Images.SetKeyName(42, "start.png");
            this.imageList1.Images.SetKeyName(43, "stop.png");
            this.imageList1.Images.SetKeyName(44, "");
            this.imageList1.Images.SetKeyName(45, "");
            this.imageList1.Images.SetKeyName(46, "");
            this.imageList1.Images.SetKeyName(47, "FullScreen.png");
            this.imageList1.Images.SetKeyName(48, "Derived Measurement.png");
            this.imageList1.Images.SetKeyName(49, "");
            this.imageList1.Images.SetKeyName(50, "");
            this.imageList1.Images.SetKeyName(51, "");
            this.imageList1.Images.SetKeyName(52, "UnlockedProject.png");
            this.imageList1.Images.SetKeyName(53, "LockedProject.png");
            this.imageList1.Images.SetKeyName(54, "SequencePass.png");
            this.imageList1.Images.SetKeyName(55, "SequenceFailRed.png");
            this.imageList1.Images.SetKeyName(56, "SequenceInProgress.png");
            this.imageList1.Images.SetKeyName(57, "");
            this.imageList1.Images.SetKeyName(58, "");
            this.imageList1.Images.SetKeyName(59, "");
            this.imageList1.Images.SetKeyName(60, "");
            this.imageList1.Images.SetKeyName(61, "paste.png");
            this.imageList1.Images.SetKeyName(62, "");
            this.imageList1.Images.SetKeyName(63, "");
            this.imageList1.Images.SetKeyName(64, "");
            this.imageList1.Images.SetKeyName(65, "");
            this.imageList1.Images.SetKeyName(66, "");
            this.imageList1.Images.SetKeyName(67, "");
            this.imageList1.Images.SetKeyName(68, "");
            this.imageList1.Images.SetKeyName(69, "Find2.png");
            this.imageList1.Images.SetKeyName(70, "data export.png");
            this.imageList1.Images.SetKeyName(71, "SequenceFolderInProgress.png");
            this.imageList1.Images.SetKeyName(72, "SequenceFolderPass.png");
            this.imageList1.Images.SetKeyName(73, "SequenceFolderFail.png");
            this.imageList1.Images.SetKeyName(74, "");
            this.imageList1.Images.SetKeyName(75, "");
            this.imageList1.Images.SetKeyName(76, "");
            this.imageList1.Images.SetKeyName(77, "data import.png");
            this.imageList1.Images.SetKeyName(78, "");
            this.imageList1.Images.SetKeyName(79, "data delete.png");
            this.imageList1.Images.SetKeyName(80, "");
            this.imageList1.Images.SetKeyName(81, "DrawLine.png");
            this.imageList1.Images.SetKeyName(82, "ErasePoint.png");
            this.imageList1.Images.SetKeyName(83, "AddPoint.png");
            this.imageList1.Images.SetKeyName(84, "MovePoint.png");
            this.imageList1.Images.SetKeyName(85, "DrawLimits.png");
            this.imageList1.Images.SetKeyName(86, "");
            this.imageList1.Images.SetKeyName(87, "");
            this.imageList1.Images.SetKeyName(88, "");
            this.imageList1.Images.SetKeyName(89, "");
            this.imageList1.Images.SetKeyName(90, "TextAlignLeft.png");
            this.imageList1.Images.SetKeyName(91, "TextAlignCenter.png");
            this.imageList1.Images.SetKeyName(92, "TextAlignRight.png");
            this.imageList1.Images.SetKeyName(93, "play.bmp");
            this.imageList1.Images.SetKeyName(94, "stop.bmp");
            this.imageList1.Images.SetKeyName(95, "ShellStep.png");
            this.imageList1.Images.SetKeyName(96, "InputStep.png");
            this.imageList1.Images.SetKeyName(97, "PromptStep.png");
            this.imageList1.Images.SetKeyName(98, "delete.png");
            this.imageList1.Images.SetKeyName(99, "MoveUp.png");
            this.imageList1.Images.SetKeyName(100, "MoveDown.png");
            this.imageList1.Images.SetKeyName(101, "add signal path.png");
            this.imageList1.Images.SetKeyName(102, "add measurement.png");
            this.imageList1.Images.SetKeyName(103, "icon-noaccess_16.png");
            this.imageList1.Images.SetKeyName(104, "maximizeVert.PNG");
            this.imageList1.Images.SetKeyName(105, "minimizeVert.PNG");
            this.imageList1.Images.SetKeyName(106, "icon-noaccess-white_16.png");
            this.imageList1.Images.SetKeyName(107, "new.png");
            this.imageList1.Images.SetKeyName(108, "add_signal_path_tree.png");
            this.imageList1.Images.SetKeyName(109, "CopyGraphData.PNG");
            this.imageList1.Images.SetKeyName(110, "locked project.png");
            this.imageList1.Images.SetKeyName(111, "unlocked project.png");
            this.imageList1.Images.SetKeyName(112, "bold.png");
            this.imageList1.Images.SetKeyName(113, "italic.png");
            this.imageList1.Images.SetKeyName(114, "underline.png");
            this.imageList1.Images.SetKeyName(115, "FontColor.png");
            this.imageList1.Images.SetKeyName(116, "FillColor.png");
            this.imageList1.Images.SetKeyName(117, "DefaultCheck.PNG");
            this.imageList1.Images.SetKeyName(118, "NewFolder.png");
            this.imageList1.Images.SetKeyName(119, "metadata.png");
            this.imageList1.Images.SetKeyName(120, "hdmi2.png");
            this.imageList1.Images.SetKeyName(121, "AuxControl.png");
            this.imageList1.Images.SetKeyName(122, "NewProject.png");
            this.imageList1.Images.SetKeyName(123, "Picture.png");
            this.imageList1.Images.SetKeyName(124, "Waveform.png");
            this.imageList1.Images.SetKeyName(125, "Seq_step_Gen_ON_icon_color.png");
            this.imageList1.Images.SetKeyName(126, "Seq_step_Gen_ON_icon_gray.png");
            this.imageList1.Images.SetKeyName(127, "SortHS.png");
            this.imageList1.Images.SetKeyName(128, "SortUpHS.png");
            this.imageList1.Images.SetKeyName(129, "AddPoint.png");
            this.imageList1.Images.SetKeyName(130, "ItemList.png");
            this.imageList1.Images.SetKeyName(131, "Multitone.png");
            this.imageList1.Images.SetKeyName(132, "CopyKeyLink.png");
            this.imageList1.Images.SetKeyName(133, "SendAvrcp.png");
            this.imageList1.Images.SetKeyName(134, "Bluetooth.png");
            this.imageList1.Images.SetKeyName(135, "SendATCommand.png");
            this.imageList1.Images.SetKeyName(136, "bluetooth.png");
            this.imageList1.Images.SetKeyName(137, "Bluetooth_Plain.png");
            this.imageList1.Images.SetKeyName(138, "ClearPairedDevices.png");
            this.imageList1.Images.SetKeyName(139, "ConnectBluetooth.png");
            this.imageList1.Images.SetKeyName(140, "ConnectedBluetooth2.png");
            this.imageList1.Images.SetKeyName(141, "DisconnectBluetooth.png");
            this.imageList1.Images.SetKeyName(142, "device_not_connected_icon_16x16.png");
            this.imageList1.Images.SetKeyName(143, "PairDevices.png");
            this.imageList1.Images.SetKeyName(144, "scan_devices_icon_16x16.png");
            this.imageList1.Images.SetKeyName(145, "play_16x16.png");
            this.imageList1.Images.SetKeyName(146, "stop_16x16.png");
            this.imageList1.Images.SetKeyName(147, "previous_16.png");
            this.imageList1.Images.SetKeyName(148, "next_16.png");
            this.imageList1.Images.SetKeyName(149, "volume_up_16x16.png");
            this.imageList1.Images.SetKeyName(150, "volume_down_16x16.png");
            this.imageList1.Images.SetKeyName(151, "mute_16x16.png");
            this.imageList1.Images.SetKeyName(152, "pause_16x16.png");
            this.imageList1.Images.SetKeyName(153, "Headset.png");
            this.imageList1.Images.SetKeyName(154, "Unpair.png");
            this.imageList1.Images.SetKeyName(155, "SortNumbers.png");
            this.imageList1.Images.SetKeyName(156, "previous_16x16.png");
            this.imageList1.Images.SetKeyName(157, "next_16x16.png");
            this.imageList1.Images.SetKeyName(158, "ResetToDefault.png");
            this.imageList1.Images.SetKeyName(159, "ColorHS.png");
            this.imageList1.Images.SetKeyName(160, "LineThickness.png");
            this.imageList1.Images.SetKeyName(161, "linestyle.png");
            this.imageList1.Images.SetKeyName(162, "LayoutSelectColumn.png");
            this.imageList1.Images.SetKeyName(163, "data export2.png");
            this.imageList1.Images.SetKeyName(164, "FolderCog.png");
            this.imageList1.Images.SetKeyName(165, "GotoCog.png");
            this.imageList1.Images.SetKeyName(166, "Cursors.png");
            this.imageList1.Images.SetKeyName(167, "Bnc.png");
            this.imageList1.Images.SetKeyName(168, "SwitcherStep.png");
            this.imageList1.Images.SetKeyName(169, "PdmMonitor.png");
            this.imageList1.Images.SetKeyName(170, "sequencewarning.png");
            this.imageList1.Images.SetKeyName(171, "Invert_Icon.png");
            this.imageList1.Images.SetKeyName(172, "PageWidth.PNG");
            this.imageList1.Images.SetKeyName(173, "SinglePage.png");
            this.imageList1.Images.SetKeyName(174, "SequenceInProgress.png");
            this.imageList1.Images.SetKeyName(175, "attach_blue.png");
            this.imageList1.Images.SetKeyName(176, "attach_icon_white.png");
            this.imageList1.Images.SetKeyName(177, "attach_lt_blue.png");
            this.imageList1.Images.SetKeyName(178, "BackButton1.png");
            this.imageList1.Images.SetKeyName(179, "cog_blue.png");
            this.imageList1.Images.SetKeyName(180, "cog_white.png");
            this.imageList1.Images.SetKeyName(181, "collapse_down.png");
            this.imageList1.Images.SetKeyName(182, "collapse_left.png");
            this.imageList1.Images.SetKeyName(183, "collapse_right.png");
            this.imageList1.Images.SetKeyName(184, "collapse_up.png");
            this.imageList1.Images.SetKeyName(185, "detach_blue.png");
            this.imageList1.Images.SetKeyName(186, "detach_icon_white.png");
            this.imageList1.Images.SetKeyName(187, "detach_lt_blue.png");
            this.imageList1.Images.SetKeyName(188, "forward_arrow.png");
            this.imageList1.Images.SetKeyName(189, "collapse_down_white.png");
            this.imageList1.Images.SetKeyName(190, "collapse_up_white.png");
            this.imageList1.Images.SetKeyName(191, "chechbox-unchecked_16.png");
            this.imageList1.Images.SetKeyName(192, "checkbox-checked_16.png");
         	this.imageList1.Images.SetKeyName(193, "Addible Monitor OFF.png");
            this.imageList1.Images.SetKeyName(194, "Audible Monitor ON.png");
            this.imageList1.Images.SetKeyName(195, "NewSine.png");
            this.imageList1.Images.SetKeyName(196, "DCX_Ports.png");
			this.imageList1.Images.SetKeyName(197, "DCX_Volts.png");
            this.imageList1.Images.SetKeyName(198, "VDD.png");
            this.imageList1.Images.SetKeyName(199, "stop_sweep.png");
            this.imageList1.Images.SetKeyName(200, "folder-closed_16.png");
            this.imageList1.Images.SetKeyName(201, "new measurement step button.png");
            this.imageList1.Images.SetKeyName(202, "InvertIcon.png");
            this.imageList1.Images.SetKeyName(203, "checkbox-unchecked-selected_16.png");
            this.imageList1.Images.SetKeyName(204, "checkbox-checked-selected_16.png");
            this.imageList1.Images.SetKeyName(205, "SequenceStepSetTTIIn.png");
            this.imageList1.Images.SetKeyName(206, "SequenceStepSetTTIOut.png");
            this.imageList1.Images.SetKeyName(207, "SequenceStepReadTEDS.png");
            this.imageList1.Images.SetKeyName(208, "VBias.png");
            this.imageList1.Images.SetKeyName(209, "ABswitch_16x16RC2.png");
            this.imageList1.Images.SetKeyName(210, "Headphones_16x16_RC2.png");
            this.imageList1.Images.SetKeyName(211, "checkbox-unchecked-selected_16_green.png");
            this.imageList1.Images.SetKeyName(212, "chechbox-filled_16.png");
            this.imageList1.Images.SetKeyName(213, "PsioMonitor.png");
        }

        #region IExtenderProvider Members

        public bool CanExtend(object extendee)
        {
            // Only controls qualify. Any public instance property named ImageList, MenuImageList
            // or SmallImageList is enough.
            if (extendee is Control && !object.ReferenceEquals(extendee, this))
            {
                foreach (PropertyInfo p in extendee.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (p.Name == "ImageList" || p.Name == "MenuImageList" || p.Name == "SmallImageList")
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A ListView maps to SmallImageList and any other control to ImageList. A non-control gets
        /// an empty name, which makes the getter and setter return early.
        /// </summary>
        private static string GetImageListPropertyName(Component obj)
        {
            if (obj is System.Windows.Forms.ListView)
                return "SmallImageList";
            if (obj is System.Windows.Forms.Control)
                return "ImageList";
            return "";
        }
        /// <summary>
        /// Turns the current list into the editor's vocabulary. The shared list gives
        /// "ImageManager", a sited list gives its site name, an unsited list gives an empty string,
        /// and a null list or a missing property gives "(none)".
        /// </summary>
        private string InternalGetAPImageList(Component component)
        {
            string imgListPropertyName = GetImageListPropertyName(component);
            if (string.IsNullOrEmpty(imgListPropertyName))
                return "(none)";
            PropertyInfo p = component.GetType().GetProperty(imgListPropertyName, BindingFlags.Instance | BindingFlags.Public);
            if (p != null)
            {
                ImageList il = p.GetValue(component, null) as ImageList;
                if (il != null)
                {
                    if (il == singleImageList)
                        return "ImageManager";
                    if (il.Site == null)
                        return "";
                    return il.Site.Name;
                }
            }
            return "(none)";
        }
        [Category("Appearance"), Editor(typeof(APImageListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string GetAPImageList(Component component)
        {
            return InternalGetAPImageList(component);
        }
        private void InternalSetAPImageList(Component component, string imgListName)
        {
            string imgListPropertyName = GetImageListPropertyName(component);
            if (string.IsNullOrEmpty(imgListPropertyName))
                return;
            PropertyInfo p = component.GetType().GetProperty(imgListPropertyName, BindingFlags.Instance | BindingFlags.Public);
            if (p != null)
            {
                // Only these two literal names are special; they match the first two entries of
                // the editor's drop-down.
                if (imgListName == "(none)")
                {
                    p.SetValue(component, null, BindingFlags.SetProperty, null, null, null);
                    componentImageListTable[component] = null;
                    return;
                }
                if (imgListName == "ImageManager")
                {
                    p.SetValue(component, singleImageList, BindingFlags.SetProperty, null, null, null);
                    componentImageListTable[component] = singleImageList;
                    return;
                }
                // Any other name is looked up among the sited ImageLists in the component's
                // container. If nothing matches, both the property and the table stay unchanged.
                if (component.Container == null)
                    return;
                foreach (IComponent c in component.Container.Components)
                {
                    if (c is ImageList)
                    {
                        if (c.Site != null && c.Site.Name == imgListName)
                        {
                            p.SetValue(component, c as ImageList, BindingFlags.SetProperty, null, null, null);
                            componentImageListTable[component] = c as ImageList;
                            break;
                        }
                    }
                }
            }
        }
        [Category("Appearance"), Editor(typeof(APImageListTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public void SetAPImageList(Component component, string imgListName)
        {
            InternalSetAPImageList(component, imgListName);
        }
        #endregion
        /// <summary>
        /// Pushes every recorded list back onto its component, for example after the components'
        /// own lists were reset.
        /// </summary>
        public void UpdateImageListPropertyOnComponents()
        {
            foreach(Component c in componentImageListTable.Keys)
            {
                UpdateImageListOnComponent(c, componentImageListTable[c]);
            }
        }
        /// <summary>
        /// Writes through a writable ImageList property if there is one; otherwise it falls back to
        /// MenuImageList. A null list also clears the item image lists of APToolStrip or
        /// APMenuStrip before the property is set.
        /// </summary>
        private static void UpdateImageListOnComponent(Component c, ImageList imgList)
        {
            PropertyInfo p = c.GetType().GetProperty("ImageList");
            if (imgList == null)
            {
                if (c is APToolStrip)
                    APToolStrip.ClearImageLists(((APToolStrip)c).Items);
                else if (c is APMenuStrip)
                    APToolStrip.ClearImageLists(((APMenuStrip)c).Items);
            }
            if (p != null && p.CanWrite)
            {
                p.SetValue(c, imgList, null);
                return;
            }
            p = c.GetType().GetProperty("MenuImageList");
            if (p != null)
            {
                if (p.CanWrite)
                {
                    p.SetValue(c, imgList, null);
                }
            }
        }

        /// <summary>
        /// Saves the image for every descriptor except None as a PNG file in pathName, named from
        /// the numeric value and the enum name. A descriptor with value 13 is saved as "13_" plus
        /// its name plus ".png".
        /// </summary>
        public void SaveImages(string pathName)
        {
            foreach(ImageDescriptor d in Enum.GetValues(typeof(ImageDescriptor)))
            {
                if (d != ImageDescriptor.None)
                {
                    int id = (int)d;
                    string fileName = Path.Combine(pathName, string.Format("{0}_{1}.png",id, d.ToString()));
                    singleImageList.Images[(int)d].Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }
    }
}
