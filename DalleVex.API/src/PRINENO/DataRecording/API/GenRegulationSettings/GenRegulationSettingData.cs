namespace PRINENO.DataRecording.API.GenRegulationSettings
{
}
