namespace DalleVex.FenmeVio.Controls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using DalleVex.Core;
	using DalleVex.FenmeVio.Services;
	using DalleVex.Common.Controls;
	using DalleVex.FenmeVio.Properties;
	using DalleVex.Components;
	using DalleVex.FenmeVio.State;
	using DalleVex.FenmeVio.State.Facade;
	using modelServices = DalleVex.FenmeVio.UserModel.Services;
	using DalleVex.Om.StatebaseServices;
	using DalleVex.AppServices;
	using DalleVex.API;

	/// <summary>A combo box with an image browser</summary>
	class ImageBrowserComboBox : ComboBox
	{
		#region Data
		/// <summary>
		/// Handles imported while this control is alive; RestoreImages removes each of them from
		/// the blob store again.
		/// </summary>
		private readonly List<BlobHandle> addedBlobHandles;												// A list of the blob handles that we have added on this dialog, so that we can undo them if we need to
		/// <summary>
		/// Maps a replaced image to a temporary copy of its old contents; RestoreImages adds each
		/// copy back and then deletes the file.
		/// </summary>
		private readonly Dictionary<BlobHandle, string> removedBlobFileNames;							// A list of file names of images that were removed on this dialog, so that we can put them back if we need to.  The key is the old BlobHandle, that may no longer be valid once the image is added back
		/// <summary>
		/// Snapshot taken at construction, so only images that were in the project before any
		/// import get a temporary copy when they are replaced.
		/// </summary>
		private readonly List<BlobHandle> imagesAlreadyInProject;										// A list of images that are in the project before opening the dialog, so that we know what images we have replaced when importing images
		#endregion

		#region Visual Components
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the default item text appear at the beginning of items in the combo box.
		/// </summary>
		private string DefaultItem { get; set; }
		#endregion Properties

		#region Public

		/// <summary>Initializes a new instance of the ImageBrowserComboBox</summary>
		public ImageBrowserComboBox()
		{
			InitializeComponent();
			// In the designer the lists stay null, so BlobStoreChanged and RestoreImages must not
			// be used there.
			if (!InstanceMgr.IsRunning)
				return;

			openFileDialog1.Title = Resources.ChooseImageFileTitle;
			Utility.InitializeFileDialogFilter( openFileDialog1, ResourceService.GetString(FileFilter.Images));
			addedBlobHandles = new List<BlobHandle>();
			imagesAlreadyInProject = new List<BlobHandle>();
            // Taken once here; images imported later are not added, so replacing them again does
            // not save an undo copy.
            imagesAlreadyInProject.AddRange(BlobStore.Instance.GetBlobsOfType(BlobType.ProjectDiagramImage));
			removedBlobFileNames = new Dictionary<BlobHandle, string>();
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// Connects the ComboBox and its items from the given text and PictureBox Object
		/// when going through Control Libary in Visual Studio.
		/// </summary>
		/// <param name="defaultItem">Default text on the item</param>
		/// <param name="imageHandle">Reference to the image</param>
		/// <param name="pictureBoxControl">PictureBox Object to have the images shown</param>
		public void Connect(string defaultItem, BlobHandle imageHandle, PictureBox pictureBoxControl)
		{
			DefaultItem = defaultItem;
			pictureBox = pictureBoxControl;
			LoadComboBox(imageHandle);
		}

		/// <summary>
		/// get the image change
		/// </summary>
		/// <param name="imageHandle">imageHandle</param>
		/// <returns>The statebase change</returns>
		public StatebaseChange GetImageChange(Om.Common.ICustomKind_ReadWrite<BlobHandle> imageHandle)
		{

			// Items are the default text, image handles and the trailing browse text, so only
			// image entries are BlobHandle.
			if (this.SelectedItem is BlobHandle)
			{
				BlobHandle selectedBlobHandle = this.SelectedItem as BlobHandle;

				// the user did not click on another picture
				if (selectedBlobHandle.Equals(imageHandle.Value))
				{
					return null;
				}
				else
				{
					return new ScalarChange(imageHandle, selectedBlobHandle);
				}
			}
			else
			{
				// Index 0 is always the default item that LoadComboBox adds first, so selecting it
				// clears the image.
				if (this.SelectedIndex == 0)
				{
					// the user has selected <none> from the combobox
					if (imageHandle.Value != null) 
						return new ScalarChange(imageHandle, null);
				}

				// nothing is changed
				return null;
			}
		}
		#endregion Public

		#region Protected
		/// <summary>
		/// Browse for image event handler
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);

			// The last item is always the browse entry, so choosing it opens the file dialog
			// instead of selecting an image.
			if (this.SelectedIndex == Items.Count - 1)
			{
				if (!BrowseForImage( openFileDialog1, addedBlobHandles, removedBlobFileNames))
				{
					// Cancel or failure goes back to the previous choice, which also raises this
					// handler again for that index.
					this.SelectedIndex = this.currentIndex;
				}
				else
				{
					BlobHandle bh = this.SelectedItem as BlobHandle;
					if (bh != null)
					{
	                    // The selected handle is matched back to a handle from the store by digest
	                    // or name, so SelectedItem in the rebuilt list finds it.
	                    foreach (BlobHandle h in BlobStore.Instance.GetBlobsOfType(BlobType.ProjectDiagramImage))
						{
							if (bh.MatchesDigest(h.Digest) || bh.MatchesName(h.Name))
							{
								bh = h;
								break;
							}
						}
					}

					// Rebuilding the list removes the handle inserted by BrowseForImage and lists
					// the store contents in store order.
					this.LoadComboBox(bh);

					if (this.SelectedImageChanged != null)
					{
						this.SelectedImageChanged(this, EventArgs.Empty);
					}

				}
			}
			else
			{
				this.LoadPictureBox();
			}

			// Tracked so a cancelled browse can go back; it is updated after the nested selection
			// changes as well.
			this.currentIndex = this.SelectedIndex;

		}

		/// <summary>Picture box to show an image of the item shelected in the ImageBrowserComboBox</summary>
		private PictureBox pictureBox;

		#endregion Protected

		#region Private, Methods
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageBrowserComboBox));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();

			resources.ApplyResources(this.openFileDialog1,"openFileDialog1");

			this.ResumeLayout(false);

		}

		

		/// <summary>Event handler for selecting a different image</summary>
		public event EventHandler SelectedImageChanged;

		/// <summary>
		/// Starts at 0, the default item, so a cancelled first browse selects the default entry.
		/// </summary>
		private int currentIndex = 0;

		/// <summary>Loads the PictureBox with the combo box selected item image</summary>
		private void LoadPictureBox()
		{
			// load image into image pane
			if ( this.pictureBox == null )
				return;

			// The old bitmap is detached before disposal so the picture box never paints a
			// disposed image.
			if (this.pictureBox.Image != null)
			{
				Image savedImage = this.pictureBox.Image;
				this.pictureBox.Image = null;
				savedImage.Dispose();
			}

			BlobHandle handle = this.SelectedItem as BlobHandle;
			if ( handle != null )
			{
                // The stream is closed after loading, so AppUtils.ImageFromStream must give an
                // image that does not read from it later.
                using (Stream s = BlobStore.Instance.GetBlob(handle))
                {
					this.pictureBox.Image = AppUtils.ImageFromStream(s);
				}
			}
		}
		/// <summary>Loads the ComboBox (Loades items into comboBox from blobStore)</summary>
		/// <param name="imageHandle">Reference to the image</param>
		private void LoadComboBox(BlobHandle imageHandle)
		{
			this.Items.Clear();
			this.Items.Add(DefaultItem);

            foreach (BlobHandle bh in BlobStore.Instance.GetBlobsOfType(BlobType.ProjectDiagramImage))
			{
				this.Items.Add( bh );
			}

			// The browse entry must stay last; OnSelectedIndexChanged and BrowseForImage depend on
			// that position.
			this.Items.Add( ResourceService.GetString(GeneratorType.File));

			if ( imageHandle != null )
			{
				// If the handle is not in the list, the selection is left unchanged, which after
				// Clear means no selection.
				this.SelectedItem = imageHandle;
			}
			else
			{
				this.SelectedIndex = 0;
			}
			this.LoadPictureBox();
		}

		bool BrowseForImage(FileDialog openFileDialog, ICollection<BlobHandle> blobHandles, IDictionary<BlobHandle, string> removedItemPaths)
		{
			try
			{
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
                    BlobHandle handle = BlobStore.Instance.AddBlobFromFile(openFileDialog.FileName, BlobType.ProjectDiagramImage, false);
					blobHandles.Add(handle);
					// Count-2 puts the new handle just before the browse entry, so that entry
					// stays last.
					this.Items.Insert(this.Items.Count-2, handle);
					this.SelectedItem = handle;

					return true;
				}
			}
			catch (BlobHandleExistsException ex)
			{
				// Ends as the list index of the last matching handle, or -1 if that handle is not
				// listed.
				int index = -1;
				Dictionary<BlobHandle, string> tempFileNames = new Dictionary<BlobHandle, string>();
				foreach (BlobHandle bh in ex.BlobHandleMatchesByContent)
				{
					index = this.Items.IndexOf(bh);
					foreach (BlobHandle cachedProjectBlobHandle in imagesAlreadyInProject)
					{
						if (cachedProjectBlobHandle.Equals(bh))
						{
                            // The old contents are copied to a temp file named after the image so
                            // a later undo can add them back.
                            string oldFileName = Path.Combine(FilePath.GetApplicationDataPath("Temp"), bh.Name);
                            BlobStore.Instance.SaveBlobToFile(bh, oldFileName);
							// Keyed by handle, so a handle that matches by both content and name
							// keeps one copy.
							tempFileNames[bh] = oldFileName;
							break;
						}
					}
				}
				foreach (BlobHandle bh in ex.BlobHandleMatchesByName)
				{
					index = this.Items.IndexOf(bh);
					foreach (BlobHandle cachedProjectBlobHandle in imagesAlreadyInProject)
					{
						if (cachedProjectBlobHandle.Equals(bh))
						{
                            string oldFileName = Path.Combine(FilePath.GetApplicationDataPath("Temp"), bh.Name);
                            BlobStore.Instance.SaveBlobToFile(bh, oldFileName);
							tempFileNames[bh] = oldFileName;
							break;
						}
					}
				}
				
				// The undo copies are recorded only if the replace was carried out; otherwise the
				// temp files are left unrecorded.
				if (Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, openFileDialog.FileName))
				{
					// This runs the selection handler again while the first call is still running.
					this.SelectedIndex = index;
					foreach (BlobHandle handleNewToTheProject in tempFileNames.Keys)
					{
						foreach (BlobHandle cachedProjectBlobHandle in imagesAlreadyInProject)
						{
							if (cachedProjectBlobHandle.Equals(handleNewToTheProject))
							{
								removedItemPaths[handleNewToTheProject] = tempFileNames[handleNewToTheProject];
							}
						}
					}
					return true;
				}
			}
            catch (Exception ex) { modelServices.ErrorService.ReportError(ApiExtensions.MakeException(APError.T_APD, ex), false); }
			
			// Returned on cancel, on a declined replace and after an error has been reported.
			return false;
		}
		#endregion Private
		#region IMage imports
		/// <summary>
		/// Gets a value indicating whether any images has been added or removed in this watermark/image dialog
		/// </summary>
		public bool BlobStoreChanged
		{
			// True when any import or replacement happened, meaning RestoreImages has something to
			// undo.
			get { return this.addedBlobHandles.Count > 0 || this.removedBlobFileNames.Count > 0; }
		}

		/// <summary>
		/// Restrores the images that was removed or added in this watermark/image dialog
		/// </summary>
		public void RestoreImages()
		{
			// Imports are removed first so the re-added originals do not clash with them.
			foreach (BlobHandle addedBlobHandle in this.addedBlobHandles)
			{
                BlobStore.Instance.RemoveBlob(addedBlobHandle);
			}

			foreach (string removedItemPath in this.removedBlobFileNames.Values)
			{
				try
				{
                    BlobStore.Instance.AddBlobFromFile(removedItemPath, BlobType.ProjectDiagramImage, false);
				}
                catch(BlobHandleExistsException replaceEx)
				{
					// The original may still clash by content or by name with something in the
					// store, so those blobs are replaced from the saved file.
					if (replaceEx.BlobHandleMatchesByContent.Length > 0)
						OmManager.Instance.ReplaceBlobs(replaceEx.BlobHandleMatchesByContent, removedItemPath, false);
					if (replaceEx.BlobHandleMatchesByName.Length > 0)
						OmManager.Instance.ReplaceBlobs(replaceEx.BlobHandleMatchesByName, removedItemPath, false);
				}
				finally
				{
					// The temp copy is deleted whether or not adding it back succeeded.
					File.Delete(removedItemPath);
				}
			}
		}

		#endregion
	}
}
