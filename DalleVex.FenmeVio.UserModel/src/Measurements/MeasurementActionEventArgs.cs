/*
 * Carries a measurement action that takes a progress handler, together with a public Result flag
 * that any handler can set.
 */
using System;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements {
	public class MeasurementActionEventArgs {
		public bool Result;

		public Action<MeasurementProgressEventHandler> DoAction { get; }

		public MeasurementActionEventArgs(Action<MeasurementProgressEventHandler> action) {
			this.DoAction = action;
		}
	}
}
