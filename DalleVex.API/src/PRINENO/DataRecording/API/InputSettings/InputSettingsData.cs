namespace PRINENO.DataRecording.API.InputSettings
{
}
