namespace PRINENO.DataRecording.API.GenSettings
{
}
