/*
 * Input-channel setting whose channel count comes from the result kind and whose names come from
 * the result; it calls OnValueChanged on TracePropertiesChanged until disposed, when it
 * unsubscribes.
 */
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results;

public class InputChannelResultSetting : InputChannelSetting
{
	private ResultBase _result;

	public InputChannelResultSetting(ResultBase result, IIntKind_ReadWrite sv)
		: base(sv, result.ResultKind.ChannelCount, null, null)
	{
		_result = result;
		_result.TracePropertiesChanged += OnValueChanged;
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
		if (_result != null)
		{
			_result.TracePropertiesChanged -= OnValueChanged;
		}
		_result = null;
	}

	protected override string GetInputChannelName(int ch)
	{
		return _result.GetInputChannelName(ch);
	}
}
