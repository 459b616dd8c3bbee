using System.Windows.Forms;

namespace PRINENO.DataRecording.API.DalleVexSettings
{
}
