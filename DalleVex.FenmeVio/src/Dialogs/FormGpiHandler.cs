namespace DalleVex.FenmeVio.Dialogs
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

    using State.Facade;
    using State.Statebase.Statevars.Concrete;

	/// <summary>
	/// This class allows a form to handle GPI events. 
	/// </summary>
	/// <remarks>
	/// The standard method for a form to handle a GPI event that has been assigned to the
	/// form's owner is to simulate a button click. Assigning a GPI event to a dialog 
	/// requires some custom code, since the actual closing of the dialog is dependent upon
	/// the current state of the dialog. These functions are intended to provide better
	/// support for this case. 
	/// 
	/// To use this class, call (static) FormGpiHandler.RegisterForm(form,buttonInfo,shouldCancelClose,handlerFn)
	/// in the form's constructor. The form is unregistered when it is disposed, or by calling
	/// (static) FormGpiHandler.UnregisterForm(form).
	/// </remarks>
	internal class FormGpiHandler
	{
		/// <summary>
		/// This function registers a form so that GPI events can be processed. Can be called in
		/// a constructor.
		/// </summary>
		/// <param name="f">The form in question.</param>
		/// <param name="buttonInfo">Collection of PromptButtonInfo objects, mapping Gpi events to controls,
		/// DialogResults, etc. The buttons here must hook up properly to the form.</param>
		/// <param name="timeoutExpired">A function that indicates whether a user close of the form
		/// should be cancelled. If no function is provided, the close is not cancelled.</param>
		/// <param name="handlerFn">The function handler responsible for actually handling the button
		/// click -- this will typically have the same effect as in a normal button-click handler, only
		/// executed manually. If no handler function is provided, this handler will simply set the
		/// DialogResult property and attempt to close the form.</param>
		public static void RegisterForm( Form f, IEnumerable<PromptButtonInfo> buttonInfo, Func<bool> timeoutExpired = null, Action<PromptButtonInfo> handlerFn = null )
		{
			// Registering the same form again replaces its entry, but the earlier instance stays
			// subscribed to the form and to Gpi changes.
			Handlers[ f ] = new FormGpiHandler(f, buttonInfo, timeoutExpired, handlerFn);
		}


		/// <summary>
		/// This function unregisters a form so that it is no longer handling Gpi events. 
		/// </summary>
		/// <param name="f"></param>
		public static void UnregisterForm( Form f )
		{
			// Stops at the first match, since the dictionary holds at most one entry per form.
			foreach ( var handler in Handlers ) {
				if ( handler.Key == f ) {
					handler.Value.RemoveForm(f);
					return;
				}
			}
		}



		#region Private Data Members ---------------------------------------------------------------

        private static readonly Dictionary<Form, FormGpiHandler> Handlers = new Dictionary<Form, FormGpiHandler>();

        private readonly IEnumerable<PromptButtonInfo> _buttonInfos;

		private Func<bool> _shouldCancelClose;

		private Action<PromptButtonInfo> _handlerFunction;
        private bool _closingOnGpi = false;

        #endregion ---------------------------------------------------------------- Private Data Members


        private FormGpiHandler( Form form, IEnumerable<PromptButtonInfo> buttonInfos, Func<bool> shouldCancelClose, Action<PromptButtonInfo> handlerFunctionFn )
		{
			form.FormClosing += form_FormClosing;
			form.Disposed += form_Disposed;

			this._buttonInfos = buttonInfos;
			this._shouldCancelClose = shouldCancelClose;
			this._handlerFunction = handlerFunctionFn;

            OmManager.Instance.GpiValueChanged += GpiData_ValueChanged;
        }

        #region Private Methods --------------------------------------------------------------------

        /// <summary>
        /// Disposal unregisters automatically, so forms need not call UnregisterForm themselves.
        /// </summary>
        private void form_Disposed( object sender, EventArgs e )
		{
			this.RemoveForm( (Form) sender );
		}


		// Remove this form's handlers
        private void RemoveForm( Form form )
        {
            // Removing the entry first makes later Gpi callbacks for this instance find nothing
            // and do nothing.
            Handlers.Remove( form );
            form.Disposed -= form_Disposed;
			form.FormClosing -= form_FormClosing;

			// Unsubscribing releases the reference the long-lived manager event holds to this
			// instance and, through it, to the form.
			OmManager.Instance.GpiValueChanged -= GpiData_ValueChanged;

            _shouldCancelClose = null;
            _handlerFunction = null;
        }


		// This function cancels a user close if the "should cancel" function
		// asks for it, unless the form's result belongs to a prompt button
		// or the close was caused by a Gpi event.
		private void form_FormClosing( object sender, FormClosingEventArgs e )
		{
			var form = (Form) sender;

			// A result that matches a prompt-shown button counts as a deliberate close, so the
			// cancel condition is not consulted for it.
			bool deterministicClose = _buttonInfos.Any( info => (form.DialogResult == info.DialogResult) && info.ShowOnPrompt );
            bool shouldCancel = (_shouldCancelClose != null) && _shouldCancelClose();

            // Only user closes are ever cancelled; closes from code, Windows shutdown or the owner
            // closing pass through. _closingOnGpi is never reset, so after one Gpi-driven close
            // the condition no longer blocks a later user close.
            if ((e.CloseReason == CloseReason.UserClosing) && !deterministicClose && !_closingOnGpi && shouldCancel)
                e.Cancel = true;
        }


		// Handle Gpi reading from hardware by passing it on to the registered form
		private void GpiData_ValueChanged( object sender, EventArgs e )
		{
			// Every registered handler receives every Gpi change, so each one looks up its own
			// form by identity before acting.
			foreach ( var gpi in Handlers )
            {
				if (gpi.Value == this)
                {
                    HandleGpiValueChanged(gpi.Key); 
					return;
                }
            }
        }

		#endregion ----------------------------------------------------------------- Private Methods


		#region Public Methods ---------------------------------------------------------------------

		/// <summary>
		/// This function calls the registered handler function for the given button info. If no handler
		/// function is registered, it sets the form's dialog result and closes the form.
		/// </summary>
		/// <param name="form">The form in question.</param>
		/// <param name="result">The dialog result to set when the form is closed.</param>
		/// <param name="buttonInfo">The button info the Gpi event belongs to.</param>
		public static void CallHandlerFunctionForGpi( Form form, DialogResult result, PromptButtonInfo buttonInfo )
        {
			// Buttons not shown on the prompt are ignored; a null button info still falls through
			// to the default close.
			if ( buttonInfo != null && !buttonInfo.ShowOnPrompt)
            {
				return;
            }

            if (Handlers.TryGetValue(form, out var data))
            {
                if (data._handlerFunction != null)
                {
                    // A registered handler replaces the default entirely: the result is neither
                    // set nor is the form closed here.
                    data._handlerFunction(buttonInfo);
                    return;
                }
                // Set before Close so form_FormClosing lets this close through even while the
                // cancel condition holds.
                data._closingOnGpi = true;
            }

            form.DialogResult = result;
            form.Close();
        }


		/// <summary>
		/// This function is intended to be called in response to a Gpi reading. The default handler
		/// handles any Gpi readings that are the same as in the passed in button info.
		/// </summary>
		/// <param name="form">The form.</param>
		public static void HandleGpiValueChanged( Form form )
		{
			// Readings are ignored in demo mode.
			if ( OmManager.Instance.IsDemoMode ) {
				return;
			}

			if ( ! Handlers.TryGetValue(form, out FormGpiHandler data) ) {
				return;
			}

			// Only the low eight bits of the reading are compared against the button mappings.
			byte gpi = (byte) OmManager.Instance.GpiValue;

            foreach (var bi in data._buttonInfos)
            {
                if (bi.AuxControl != null && bi.Enabled)
                {
					var infoLocal = bi;
					var res = bi.DialogResult;
					// The first enabled button whose control accepts the reading wins; later
					// buttons are not tried for the same reading.
					if (bi.AuxControl.CallFunctionOnGpiReading(() => {CallHandlerFunctionForGpi(form, res, infoLocal); } , gpi))
						return;
					
                }
            }
		}

		#endregion ----------------------------------------------------------------- Public Methods
	}
}
