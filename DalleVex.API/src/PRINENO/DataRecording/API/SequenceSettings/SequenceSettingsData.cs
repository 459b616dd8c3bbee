namespace PRINENO.DataRecording.API.SequenceSettings
{
}
