namespace PRINENO.DataRecording.API.PassFailMeterSettings
{
}
