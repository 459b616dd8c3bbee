namespace DalleVex.API
{
	using System.Runtime.InteropServices;          // For ObjectIDGUID
	using System.Windows.Forms;

	using PRINENO.DataRecording.API;                   // For TestAttributes

	using DalleVex.API.Attributes;            // For ObsoleteInVersion 
	using DalleVex.API.Attributes.Sensitive;

}
