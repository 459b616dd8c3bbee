/*
 * Records an ordered list of ResultControlParams descriptors for one result. Each descriptor is
 * tagged with a ResultControlType and fills only the fields that type uses. The Add methods only
 * store descriptors, and enumeration yields them in the order they were added. Setting-based
 * entries carry an ISetting and a name. Buttons instead carry a click handler, an optional image,
 * and an IScalarKind with a binding type for their enabled or visible state.
 */
namespace DalleVex.FenmeVio.UiModel
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Windows.Forms;
	using System.Drawing;
	using API;
	using Controls;
	using Om.Common;
	using Reports;
	using State.Facade;
	using State.Statebase.Statevars;
	using UserModel.Results;
	using UserModel.Services;
	using Common.Controls;

	/// <summary>
	/// Defines the <see cref="ResultControlList" />.
	/// </summary>
	internal class ResultControlList : IEnumerable<ResultControlParams>
	{
		/// <summary>
		/// Default upper bound for AddNumericUpDown when no max is given; the default lower bound
		/// there is 1.
		/// </summary>
		public const int DefaultMaxInt = 100;

        public ResultBase Result{get;}

		private readonly List<ResultControlParams> _controlList = new List<ResultControlParams>();

		public ResultControlList(ResultBase result)
		{
			Result = result;
		}

		public int Count
		{
			get { return _controlList.Count; }
		}

		public void AddControlWithLabel(ISetting setting, string name, Func<Control> createControl)
		{
			// This is the only entry type that carries a CreateControl factory; the other types
			// are described by fields alone.
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, CreateControl = createControl, Type = ResultControlType.ControlWithLabel });
		}

		public void AddBoolArrayChooser(ISetting setting, string name, bool invisibleWhenInactive = false)
		{
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, InvisibleWhenInactive = invisibleWhenInactive, AutoSize = true, Type = ResultControlType.BoolArrayChooser });
		}

		public void AddComboBox(ISetting setting, string name, bool invisibleWhenInactive = false, bool setAutoSize = true)
		{
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, InvisibleWhenInactive = invisibleWhenInactive, AutoSize = setAutoSize, Type = ResultControlType.ComboBox });
		}

		public void AddCheckbox(ISetting setting, string name, bool invisibleWhenInactive = false)
		{
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, Type = ResultControlType.CheckBox, AutoSize = true, InvisibleWhenInactive = invisibleWhenInactive });
		}

		/// <summary>
		/// The channel combos leave AutoSize at its default of false, whereas the checkbox and
		/// bool-array entries always set it to true.
		/// </summary>
		public void AddOutputChannelCombo(ISetting setting, string name, bool invisibleWhenInactive = false)
		{
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, Type = ResultControlType.OutputChannelCombo, InvisibleWhenInactive = invisibleWhenInactive });
		}

		public void AddInputChannelCombo(ISetting setting, string name, bool invisibleWhenInactive = false)
		{
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, Type = ResultControlType.InputChannelCombo, InvisibleWhenInactive = invisibleWhenInactive });
		}
		
		public void AddNumericUpDown(ISetting setting, string name, IScalarKind activeVar = null, int min = 1, int max = DefaultMaxInt, bool invisibleWhenInactive = false)
		{
			// min and max default to 1 and 100; activeVar is stored as given, null included.
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, Min = min, Max = max, Type = ResultControlType.NumericUpDown, ActiveVar = activeVar, InvisibleWhenInactive = invisibleWhenInactive });
		}

		public void AddRadioGroup(ISetting setting, string name, bool addLabel)
		{
			// AddLabel is set only for radio groups.
			_controlList.Add(new ResultControlParams { Setting = setting, Name = name, AddLabel = addLabel, Type = ResultControlType.RadioGroup});
		}

		public void AddButton(string name, Image image, EventHandler clickEventDelegate, IScalarKind activeVar = null, Controls.EventBindings.Type binding = Controls.EventBindings.Type.Visible)
		{
			// Unlike the overload without an image, a null activeVar is stored as null here, and
			// the binding stays at the caller's value or its Visible default.
			_controlList.Add(new ResultControlParams { Name = name, ButtonImage = image, ClickEventDelegate = clickEventDelegate, ActiveVar = activeVar, Type = ResultControlType.Button, BindingType = binding });
		}

		public void AddButton(string name, EventHandler clickEventDelegate, IScalarKind activeVar = null, Controls.EventBindings.Type binding = Controls.EventBindings.Type.Visible)
		{
			// With no activeVar, the button is tied to the project lock and the caller's binding
			// is replaced by WhenFalse | Enabled, so the button is enabled only while
			// ProjectLocked is false.
			if (activeVar == null)
			{
				activeVar = OmManager.Instance.Statebase.ProjectLocked;
				binding = Controls.EventBindings.Type.WhenFalse | Controls.EventBindings.Type.Enabled;
			}
			
			_controlList.Add(new ResultControlParams { Name = name, ClickEventDelegate = clickEventDelegate, ActiveVar = activeVar, Type = ResultControlType.Button, BindingType = binding });
		}

		public void AddSplitButton(string name, EventHandler clickEventDelegate, IScalarKind activeVar = null)
		{
			// Split buttons get no BindingType, so it keeps the enum's default value.
			_controlList.Add(new ResultControlParams { Name = name, ClickEventDelegate = clickEventDelegate, ActiveVar = activeVar, Type = ResultControlType.SplitButton});
		}

		public IEnumerator<ResultControlParams> GetEnumerator()
		{
			// Returns the list's own enumerator, so entries come in insertion order, and adding an
			// entry during enumeration throws InvalidOperationException.
			return _controlList.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
