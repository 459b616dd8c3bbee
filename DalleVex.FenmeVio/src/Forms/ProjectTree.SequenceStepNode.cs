/*
 * Tree nodes for a project tree, each wrapping a model proxy. The base node can mirror a boolean
 * state variable into its checkbox, and subclasses cover sequence steps, step collections, results
 * and measurements. Each node subscribes to its proxy's events when constructed and unsubscribes
 * in Disconnect, which has to run before a node is discarded. The collection node rebuilds or
 * patches its children from collection proxy events and restores the tree selection afterwards.
 * Drag-and-drop runs through GetDragDropEffects, CanDropNode and DropNode, and the drop methods
 * forward moves and copies to the proxies rather than moving tree nodes directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Forms
{
	partial class ProjectTree
	{
		/// <summary>
		/// Immutable event data: a step type and a string argument, both fixed by the constructor.
		/// </summary>
		private class SequenceStepArgs : EventArgs
		{
			public SequenceStepArgs(API.SequenceStepType step, string arg)
			{
				StepType = step;
				Arg = arg;
			}

			public API.SequenceStepType StepType { get; }
			public string Arg { get; }
		}
	}

	internal class ProjectItemTreeNode : TreeNode
	{
		public readonly UserModel.HelpContextId HelpId;
		public ProjectItemTreeNode(string name, int imageIndex, int selImageIndex, UserModel.HelpContextId helpId) : this(name, imageIndex, selImageIndex, null, helpId)
		{
		}

		/// <summary>
		/// A selImageIndex of -1 means "use imageIndex for the selected state too". With a state
		/// variable, the checkbox starts at its current value and follows later changes through
		/// ValueChanged.
		/// </summary>
		public ProjectItemTreeNode(string name, int imageIndex, int selImageIndex, Om.Common.IBoolKind_ReadWrite? checkedStateVar, UserModel.HelpContextId helpId) : base(name, imageIndex, selImageIndex == -1 ? imageIndex : selImageIndex)
		{
			CheckedStateVar = checkedStateVar;
			if (checkedStateVar! != null)
			{
				Checked = checkedStateVar.Value;
				checkedStateVar.ValueChanged += checkedStateVar_ValueChanged;
			}

			HelpId = helpId;
		}

		/// <summary>
		/// Subclasses set this (MeasurementTreeNode copies it from its context record), and it
		/// stays null otherwise.
		/// </summary>
		public string? CustomHelpFilelName { get; protected set;}

		/// <summary>
		/// The default only expands the node. Proxy-backed subclasses call this first and then show
		/// their proxy.
		/// </summary>
		public virtual void Activate()
		{
			Expand();
		}

		/// <summary>
		/// Sync runs one way here, from the state variable to the node's Checked flag.
		/// </summary>
		private void checkedStateVar_ValueChanged(object? sender, EventArgs e)
		{
			Checked = CheckedStateVar!.Value;
		}

		public Om.Common.IBoolKind_ReadWrite? CheckedStateVar { get; }

		/// <summary>
		/// Unhooking ValueChanged matters because the state variable's delegate holds a reference
		/// to this node and would keep updating it after removal. Overrides call this first and
		/// then release their own proxy handlers.
		/// </summary>
		public virtual void Disconnect()
		{
			if (CheckedStateVar!=null)
			{
				CheckedStateVar.ValueChanged -= checkedStateVar_ValueChanged;
			}
			ContextMenuStrip = null;
			Tag = null;
		}

		/// <summary>
		/// True only when the constructor received a state variable.
		/// </summary>
		public bool CheckBoxVisible
		{
			get
			{
				return CheckedStateVar != null;
			}
		}

		public virtual void OnMouseClick(bool projectLocked)
		{
		}

		/// <summary>
		/// Base nodes refuse every drag. Subclasses opt in by overriding this, CanDropNode and
		/// DropNode together.
		/// </summary>
		public virtual DragDropEffects GetDragDropEffects(bool ctrlKey)
		{
			return DragDropEffects.None;
		}

		public virtual bool CanDropNode(ProjectItemTreeNode dragNode)
		{
			return false;
		}
		public virtual void DropNode(ProjectItemTreeNode drop, bool copy)
		{
		}

		/// <summary>
		/// Compares positions within the same parent. At index 2 with the dragged node at 5, this
		/// returns true. At index 5 with the dragged node at 2, it returns false.
		/// </summary>
		public virtual bool CanDropAbove(ProjectItemTreeNode drop)
		{
			return Index < drop.Index;
		}
	}

	partial class ProjectTree
	{
		private class SetupActionNode : ActionItemNode
		{
			private readonly Action _action;
			/// <summary>
			/// The label is the panel type's enum name. The action runs each time the node is
			/// activated, after the base expand.
			/// </summary>
			public SetupActionNode(SetupPanelType panelType, Action action)
				: base(panelType.ToString(), 187, 186)
			{
				_action = action;
			}

			public override void Activate()
			{
				base.Activate();
				_action();
			}

			public override bool HasHighlight => true;

			/// <summary>
			/// Setup action nodes never accept a drop above them, whatever their position.
			/// </summary>
			public override bool CanDropAbove(ProjectItemTreeNode node)
			{
				return false;
			}
		}
	}

	internal class SequenceStepCollectionNode : ProjectItemTreeNode
	{
		private readonly SequenceStepCollectionProxy _proxy;
		private readonly List<ToolStripItem> _sharedItems;
		private readonly SequenceStepMenuProvider _stepMenuProvider;

		/// <summary>
		/// Children are built in this order: one node per visible step (hidden steps get none),
		/// then the add-step node, then any extra non-step nodes. All five collection events are
		/// hooked here and released in Disconnect.
		/// </summary>
		public SequenceStepCollectionNode(SequenceStepCollectionProxy proxy, List<ToolStripItem> sharedItems, SequenceStepMenuProvider stepMenuProvider, TreeNode[]? nonstepNodes)
			: base(proxy.Name, (int)ImageDescriptor.Folder, (int)ImageDescriptor.Folder, null, proxy.HelpId)
		{
			Tag = proxy;
			_proxy = proxy;
			_proxy.SequenceStepsChanged += OnSequenceStepsChanged;
			_proxy.StepInserted += OnStepInserted;
			_proxy.StepMoved += OnStepMoved;
			_proxy.StepsAdded += OnStepsAdded;
			_proxy.StepsRemoved += OnStepsRemoved;
			_sharedItems = sharedItems;
			_stepMenuProvider = stepMenuProvider;

			foreach (SequenceStepItemProxy item in proxy)
			{
				if (item.IsVisible)
				{
					Nodes.Add(new SequenceStepNode(item));
				}
			}
			Nodes.Add(new AddSequenceStepNode(proxy, _sharedItems, stepMenuProvider));
			if (nonstepNodes != null)
			{
				foreach (var item in nonstepNodes)
				{
					Nodes.Add(item);
				}
			}
		}
		/// <summary>
		/// Matches nodes to removed proxies by reference and disconnects them. If the selected node
		/// is among them, the code picks a surviving neighbour before any node is removed, so the
		/// indices still refer to the old list.
		/// </summary>
		private void OnStepsRemoved(object? sender, StepsRemovedArgs e)
		{
			var selectedNode = TreeView.SelectedNode;
			var removed = new List<SequenceStepNode>();
			foreach (var proxy in e.Proxies)
			{
				foreach (var node in Nodes)
				{
					if (node is SequenceStepNode stepNode && ReferenceEquals(stepNode.Proxy, proxy))
					{
						stepNode.Disconnect();
						removed.Add(stepNode);
					}
				}
			}
			
			if (removed.Contains<TreeNode>(selectedNode))
			{

				// Searches upward first. With [A,B,C,Add], B selected and B and C removed, index 0
				// (A) survives and is chosen.
				var idxToSelect = Nodes.IndexOf(selectedNode) - 1;
				while (idxToSelect > -1 && removed.Contains<TreeNode>(Nodes[idxToSelect]))
				{
					idxToSelect--;
				}

				// Falls back to searching downward when nothing above survives. With A and B
				// removed and A selected, the search starts at 1 (B, removed) and moves on to 2
				// (C).
				if (idxToSelect < 0)
				{
					idxToSelect = Nodes.IndexOf(selectedNode) + 1;
					// The bound keeps the search off the last child node.
					while (idxToSelect < Nodes.Count - 1 && removed.Contains<TreeNode>(Nodes[idxToSelect]))
					{
						idxToSelect++;
					}
				}

				// Only a surviving step node below the last child qualifies. Otherwise selection
				// moves to the collection node itself.
				if (idxToSelect < Nodes.Count - 1 && idxToSelect >= 0 && Nodes[idxToSelect] is SequenceStepNode)
				{
					selectedNode = Nodes[idxToSelect];
				}
				else
				{
					selectedNode = this;
				}
			}

			foreach (var node in removed)
			{
				Nodes.Remove(node);
			}


			TreeView.SelectedNode = selectedNode;
		}

		/// <summary>
		/// New step nodes share the collection's context menu. Every non-step child is pulled out
		/// and appended again, so the new steps land after the existing steps but ahead of the
		/// add-step node and any extras. At least one item is expected, because Last() throws on an
		/// empty list.
		/// </summary>
		private void OnStepsAdded(object? sender, StepAddedArgs e)
		{
			var newNodes = new List<TreeNode>();
			foreach (var step in e.Items)
			{
				newNodes.Add(new SequenceStepNode(step) { ContextMenuStrip = ContextMenuStrip });
			}

			var otherNodes = new List<TreeNode>();
			foreach (TreeNode node in Nodes)
			{
				var stepNode = node as SequenceStepNode;
				if (stepNode == null)
				{
					otherNodes.Add(node);
				}
			}
			foreach (var node in otherNodes)
			{
				Nodes.Remove(node);
			}

			Nodes.AddRange(newNodes.ToArray());
			Nodes.AddRange(otherNodes.ToArray());
			TreeView.SelectedNode = newNodes.Last();
		}
		/// <summary>
		/// Finds the node for the moved proxy by reference and reinserts it at e.To, counted after
		/// the node has been taken out. The selection captured beforehand is then applied again.
		/// </summary>
		private void OnStepMoved(object? sender, StepMovedArgs e)
		{
			SequenceStepNode? stepNode = null;
			var selectedNode = TreeView.SelectedNode;
			foreach (var node in Nodes)
			{
				if (node is SequenceStepNode snode && ReferenceEquals(snode.Proxy, e.Proxy))
				{
					stepNode = snode;
					break;
				}
			}
			if(stepNode != null)
			{
				Nodes.Remove(stepNode);
				Nodes.Insert(e.To, stepNode);
			}
			TreeView.SelectedNode = selectedNode;
		}
		/// <summary>
		/// e.Index is a position among all children, and the inserted node becomes the selection.
		/// </summary>
		private void OnStepInserted(object? sender, StepInsertedArgs e)
		{
			var node = new SequenceStepNode(e.Proxy) { ContextMenuStrip = ContextMenuStrip };
			Nodes.Insert(e.Index, node);
			TreeView.SelectedNode = node;
		}

		public override void Activate()
		{
			base.Activate();
			_proxy.Show();
		}

		/// <summary>
		/// The setter pushes the menu down to step children only. The add-step node and any other
		/// children keep their own menus.
		/// </summary>
		public override ContextMenuStrip ContextMenuStrip
		{
			get
			{
				return base.ContextMenuStrip;
			}
			set
			{
				base.ContextMenuStrip = value;
				foreach (ProjectItemTreeNode node in Nodes)
				{
					if (node is SequenceStepNode sequenceItemNode)
					{
						sequenceItemNode.ContextMenuStrip = value;
					}
				}
			}
		}

		/// <summary>
		/// Full rebuild inside BeginUpdate/EndUpdate so the tree redraws once. The selection is
		/// tracked by proxy: the new node whose proxy is the previously selected one (by reference)
		/// gets selected. Only step nodes and the add-step node are recreated, so non-step nodes
		/// passed to the constructor are not restored here.
		/// </summary>
		private void OnSequenceStepsChanged(object? sender, EventArgs e)
		{
			TreeView.BeginUpdate();
			var selectedNode = TreeView.SelectedNode;
			var selectedProxy = selectedNode?.Tag as ProjectItemProxy;
			// Each old child is disconnected before Clear, so the discarded nodes stop listening
			// to their proxies.
			foreach (ProjectItemTreeNode node in Nodes)
			{
				node.Disconnect();
			}

			Nodes.Clear();
			foreach (SequenceStepItemProxy item in _proxy)
			{
				if (item.IsVisible)
				{
					var node = new SequenceStepNode(item) { ContextMenuStrip = ContextMenuStrip };
					Nodes.Add(node);
					if (ReferenceEquals(selectedProxy, item))
					{
						selectedNode = node;
					}
				}
			}

			Nodes.Add(new AddSequenceStepNode(_proxy, _sharedItems, _stepMenuProvider));

			TreeView.SelectedNode = selectedNode;
			TreeView.EndUpdate();
		}

		public SequenceStepCollectionProxy Proxy
		{
			get { return _proxy; }
		}

		/// <summary>
		/// Releases the five collection handlers, then disconnects every child before clearing
		/// them.
		/// </summary>
		public override void Disconnect()
		{
			base.Disconnect();
			_proxy.SequenceStepsChanged -= OnSequenceStepsChanged;
			_proxy.StepInserted -= OnStepInserted;
			_proxy.StepMoved -= OnStepMoved;
			_proxy.StepsAdded -= OnStepsAdded;
			_proxy.StepsRemoved -= OnStepsRemoved;
			foreach(ProjectItemTreeNode node in Nodes)
			{
				node.Disconnect();
			}
			Nodes.Clear();
		}
	}

	internal class SequenceStepNode : ProjectItemTreeNode
	{

		private readonly SequenceStepItemProxy _proxy;

		/// <summary>
		/// The image comes from the step kind. Passing -1 reuses it for the selected state, and the
		/// checkbox is bound to the proxy's state variable.
		/// </summary>
		public SequenceStepNode(SequenceStepItemProxy proxy) : 

		base(proxy.Name, (int)GetImage(proxy.StepKind), -1, proxy.CheckedStateVar, proxy.HelpId)
		{
			_proxy = proxy;
			_proxy.NameChanged += OnNameChanged;
			Tag = _proxy;
		}

		/// <summary>
		/// Tests the step kind's runtime type in order and returns the first match. Several kinds
		/// share one image, and a kind that matches none of the tests gets Empty.
		/// </summary>
		private static ImageDescriptor GetImage(SequenceStepKind step)
		{
			if (step is PromptStepKind)
				return ImageDescriptor._065_Microphone_16x;
			if (step is InputStepKind)
				return ImageDescriptor._000_InputToDUT;
			if (step is ShellStepKind)
				return ImageDescriptor._4_MessageBox_16x16;

			if ((step is MeasurementStepKind || step is LoadCustomDataStepKind))
				return ImageDescriptor._3_BarChart_16x;

			if ((step is AppendedMeasurementStepKind))
				return ImageDescriptor._004_AddAppendedMeasurement;
			if (step is SetAuxControlOutputStepKind)
				return ImageDescriptor._79_Code;

			if (step is SetDcxControlOutputStepKind)
				return ImageDescriptor._HD_Remote2_RS232_1;

			if (step is SetDcxDcvOutputStepKind)
				return ImageDescriptor._HD_Remote2_1_16x;

			if (step is DelayStepKind)
				return ImageDescriptor._038_Time;

			if (step is BluetoothStepKind)
				return ImageDescriptor.Bluetooth;

			if (step is EnableGeneratorStepKind)
				return ImageDescriptor.Activation;

			if (step is ExportResultDataStepKind)
				return ImageDescriptor.ExportResultFile;
			
			if (step is ImportResultDataStepKind || step is ImportLimitsDataStepKind)
				return ImageDescriptor.ImportResultFile;
			if (step is SendPdmControlCodesStepKind || step is SendIndefinitePdmControlStepKind || step is StopSendingPdmControlCodeStepKind)
				return ImageDescriptor.PdmControlCode;
			if (step is SetVddOutputStepKind)
				return ImageDescriptor.SetVddControl;
			if (step is SetSwitcherConfigurationStepKind)
				return ImageDescriptor._HDMI_1;
			if (step is SendCecMessageStepKind)
				return ImageDescriptor._1_Connect;
			if (step is SelectOutputEqStepKind || step is ImportAmplifierCorrectionCurveStepKind || step is SelectInputEqStepKind || step is ImportGeneratorEqStepKind)
				return ImageDescriptor.ImportResultFile;
			if (step is StartAnalogSineGeneratorStepKind || step is StopAnalogSineGeneratorStepKind)
				return ImageDescriptor.SineGenerator;

			if (step is MakeResultVisibleStepKind)
				return ImageDescriptor._11_ColorPicker_16x16;
			
			if (step is PassFailStepKind)
				return ImageDescriptor.Lamp_Green;

			if (step is SetTransducerInputStepKind)
				return ImageDescriptor.connection_arrow;
			if (step is SetTransducerOutputStepKind)
				return ImageDescriptor.connection_arrow_left;
			if(step is CalibrateFromTedsStepKind)
				return ImageDescriptor.Connect_to_Transducer_24x;
			if (step is CalibrateFromTedsAcousticStepKind)
				return ImageDescriptor.Connect_to_Transducer_24x;
			if (step is SetDeviceDelayStepKind)
				return ImageDescriptor.SetTime;
			if (step is ClearVariableValueStepKind)
				return ImageDescriptor.Clear;

			if (step is EnableVbiasStepKind)
				return ImageDescriptor.Set_Vbias_16x;

			if (step is SaveGeneratorWaveformStepKind)
				return ImageDescriptor._57_Save_16x;
			if (step is SetHeadphoneAmpOutputStepKind)
				return ImageDescriptor.SetHPAOutputLevel;

			if (step is SetPowerAmpOutputStepKind)
				return ImageDescriptor.SetPAOutputLevel;

			if (step is ExportWavFileStepKind)
				return ImageDescriptor._57_Save_16x;

			if (step is ClearBluetoothDeviceListStepKind)
				return ImageDescriptor.BluetoothCleared;

			if (step is SetWindowsOutputDeviceVolumeStepKind)
				return ImageDescriptor.set_windows_volume_16x;
			
			if (step is SetWindowsInputDeviceVolumeStepKind)
				return ImageDescriptor.set_windows_volume_16x;

			return ImageDescriptor.Empty;
		}

		/// <summary>
		/// Only copyable steps can be dragged. Holding Ctrl gives Copy, otherwise Move.
		/// </summary>
		public override DragDropEffects GetDragDropEffects(bool ctrlKey)
		{
			if (Proxy.CanCopy)
			{
				if (ctrlKey)
				{
					return DragDropEffects.Copy;
				}
				return DragDropEffects.Move;
			}
			return DragDropEffects.None;
		}

		private void OnNameChanged(object? sender, EventArgs e)
		{
			Text = _proxy.Name;
		}

		public SequenceStepItemProxy Proxy
		{
			get { return _proxy; }
		}

		public override void Disconnect()
		{
			base.Disconnect();
			_proxy.NameChanged -= OnNameChanged;
		}

		/// <summary>
		/// Accepts only step nodes whose step type this node's proxy reports it can add. The node
		/// itself is not excluded.
		/// </summary>
		public override bool CanDropNode(ProjectItemTreeNode dragNode)
		{
			SequenceStepNode? drag = dragNode as SequenceStepNode;
			return drag != null && (Proxy.CanAddStep(drag.Proxy.StepKind.StepType));
		}

		/// <summary>
		/// A copy inserts the dragged step's clipboard data through this node's proxy, and a move
		/// asks this proxy to move the dragged step kind. Show runs even when the drop is refused.
		/// </summary>
		public override void DropNode(ProjectItemTreeNode drop, bool copy)
		{
			SequenceStepNode? drag = drop as SequenceStepNode;
			if (drag != null && CanDropNode(drop))
			{
				if (copy)
				{
					_proxy.InsertStepFromClipboardData(drag.Proxy.StepKind.GetClipboardData());
				}
				else
				{
					_proxy.MoveStep(drag.Proxy.StepKind);
				}
			}
			Proxy.Show();
		}

		public override void Activate()
		{
			base.Activate();
			Proxy.Show();
		}
	}

	internal class ResultTreeNode : ProjectItemTreeNode
	{
		/// <summary>
		/// Nullable because Disconnect clears it. The handlers dereference it with ! and rely on
		/// being unhooked before that happens.
		/// </summary>
		private ResultItemProxy? _proxy;

		public ResultTreeNode(ResultItemProxy proxy) 

		: base(proxy.Name, GetImageIndex(proxy), GetImageIndex(proxy), proxy.CheckedStateVar, proxy.HelpId)
		{
			_proxy = proxy;
			_proxy.IsValidChanged += OnIsValidChanged;
			_proxy.NameChanged += ProxyOnNameChanged;
			ToolTipText = _proxy.ToolTip;
			Tag = proxy;
		}

		/// <summary>
		/// A rename refreshes the tooltip as well as the text.
		/// </summary>
		private void ProxyOnNameChanged(object? sender, EventArgs e)
		{
			Text = _proxy!.Name;
			ToolTipText = _proxy.ToolTip;
		}

		/// <summary>
		/// Invalid is the image index for an invalid item, and NoSequenceResults is the normal one.
		/// </summary>
		private static int GetImageIndex(ResultItemProxy proxy)
		{
			// Only validity decides the image: Invalid when not valid, NoSequenceResults
			// otherwise.
			if (!proxy.IsValid)
			{
				return (int)ImageDescriptor.Invalid;
			}
			return (int)ImageDescriptor.NoSequenceResults;
		}

		public override void Activate()
		{
			base.Activate();
			_proxy!.Show();
		}

		/// <summary>
		/// Validity changes swap both image indices and refresh the tooltip, keeping the selected
		/// image equal to the normal one.
		/// </summary>
		private void OnIsValidChanged(object? sender, EventArgs e)
		{
			ToolTipText = _proxy!.ToolTip;
			ImageIndex = GetImageIndex(_proxy);
			SelectedImageIndex = GetImageIndex(_proxy);
		}
		
		/// <summary>
		/// Result nodes always offer Move, never Copy.
		/// </summary>
		public override DragDropEffects GetDragDropEffects(bool ctrlKey)
		{
			return DragDropEffects.Move;
		}

		/// <summary>
		/// Accepts only another result node under the same parent, so results can be reordered only
		/// within one measurement's list.
		/// </summary>
		public override bool CanDropNode(ProjectItemTreeNode dragNode)
		{
			if(!(dragNode is ResultTreeNode drag) || drag == this)
			{
				return false;
			}
			if(drag.Parent != Parent)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reorders through the measurement's result list, not the tree. The target's position
		/// decides the call. At index 0 the dragged result goes to MoveResultBefore with a null
		/// reference item. At the last index it goes to MoveResultAfter with null. Otherwise the
		/// relative order picks the call: with [R0,R1,R2,R3], dropping R3 on R1 gives
		/// MoveResultBefore(R3, R1), and dropping R0 on R2 gives MoveResultAfter(R0, R2).
		/// </summary>
		public override void DropNode(ProjectItemTreeNode drop, bool copy)
		{
			if (!CanDropNode(drop) || !(drop is ResultTreeNode dropNode))
			{
				return;
			}  

			var dropList = dropNode._proxy!.ResultKind;
			var sortableList = _proxy!.MeasurementContextProxy.ContextRecord.ResultList;
			var thisIndex = sortableList.Items.IndexOf(_proxy!.ResultKind);
			if(thisIndex == 0)
			{
				sortableList.MoveResultBefore(dropList, null);
			}
			else if(thisIndex == sortableList.Length - 1)
			{
				sortableList.MoveResultAfter(dropList, null);
			}
			else
			{
				var itemToCompare = sortableList.Items[thisIndex];
				if(sortableList.Items.IndexOf(dropList) > sortableList.Items.IndexOf(itemToCompare))
				{
					sortableList.MoveResultBefore(dropNode._proxy.ResultKind, itemToCompare);
				}
				else
				{
					sortableList.MoveResultAfter(dropNode._proxy.ResultKind, itemToCompare);
				}
			}
		}

		/// <summary>
		/// The null check makes a second Disconnect call harmless.
		/// </summary>
		public override void Disconnect()
		{
			base.Disconnect();
			if (_proxy != null)
			{
				_proxy.NameChanged -= ProxyOnNameChanged;
				_proxy.IsValidChanged -= OnIsValidChanged;
			}
			_proxy = null;
		}
	}

	internal class MeasurementTreeNode : ProjectItemTreeNode
	{
		private MeasurementContextItemProxy? _proxy;

		public MeasurementTreeNode(MeasurementContextItemProxy proxy)

		: base(proxy.Name, GetImageIndex(proxy), GetImageIndex(proxy), proxy.CheckedStateVar, proxy.HelpId)
		{
			_proxy = proxy;
			Tag = proxy;
			ToolTipText = _proxy.ToolTip;
			_proxy.IsValidChanged += OnIsValidChanged;
			CustomHelpFilelName = proxy.ContextRecord.CustomHelpFileName;
		}
		
		/// <summary>
		/// Invalid marks an invalid measurement, and Folder marks one that has results.
		/// </summary>
		private static int GetImageIndex(MeasurementContextItemProxy proxy)
		{
			// Validity is checked first, so an invalid measurement that has results still shows
			// Invalid.
			if (!proxy.IsValid)
			{
				return (int)ImageDescriptor.Invalid;
			}
			if (proxy.Results.Length > 0)
			{
				return (int)ImageDescriptor.Folder;
			}
			return (int)ImageDescriptor.NoSequenceResults;
		}

		/// <summary>
		/// The image is recomputed only on validity changes, so a change in the result count alone
		/// does not refresh it here.
		/// </summary>
		private void OnIsValidChanged(object? sender,EventArgs e)
		{
			ToolTipText = _proxy!.ToolTip;
			ImageIndex = GetImageIndex(_proxy);
			SelectedImageIndex = GetImageIndex(_proxy);
		}

		public override void Activate()
		{
			base.Activate();
			_proxy!.Show();
		}

		/// <summary>
		/// Custom-type measurements cannot be dragged. Other types give Copy with Ctrl and Move
		/// otherwise.
		/// </summary>
		public override DragDropEffects GetDragDropEffects(bool ctrlkey)
		{
			if(_proxy!.ContextRecord.ContextType != API.MeasurementType.Custom)
			{
				if (ctrlkey)
				{
					return DragDropEffects.Copy;
				}
				return DragDropEffects.Move;
			}
			return DragDropEffects.None;
		}

		public MeasurementContextKind Measurement
		{
			get
			{
				return _proxy!.ContextRecord;
			}
		}

		/// <summary>
		/// Accepts any other measurement node when this target is not Custom. Unlike results, there
		/// is no same-parent check.
		/// </summary>
		public override bool CanDropNode(ProjectItemTreeNode dragNode)
		{
			if (!(dragNode is MeasurementTreeNode drag) || drag == this)
			{
				return false;
			}

			return _proxy!.ContextRecord.ContextType != API.MeasurementType.Custom;
		}

		/// <summary>
		/// A copy inserts the dragged context's clipboard data into this target's signal path at
		/// the target's index plus one. A move hands this target to the dragged proxy's Move.
		/// CanDropNode is not re-checked here.
		/// </summary>
		public override void DropNode(ProjectItemTreeNode drop, bool copy)
		{
			var mtDrop = drop as MeasurementTreeNode;
			if (mtDrop != null)
			{
				if (copy)
				{
					_proxy!.SignalPath.Contexts.InsertContextFromClipboardData(mtDrop._proxy!.ContextRecord.GetClipboardData(), _proxy!.Index + 1);
				}
				else
				{
					mtDrop._proxy!.Move(_proxy, true);
				}
			}
		}

		/// <summary>
		/// Unhooks the validity handler once and clears the proxy, so repeated calls are harmless.
		/// </summary>
		public override void Disconnect()
		{
			base.Disconnect();
			if(_proxy != null)
			{
				_proxy.IsValidChanged -= OnIsValidChanged;
			}
			_proxy = null;
		}
	}
}
