using System.Windows.Forms;
using Tortabex;
using Tortabex2;
using Tortabex3;
using Tortabex4;
using ArkAuxSystem;
using Teclalib;
using FormKeyImg;
namespace _GestionWorksSectEx{
#region SUB ENUM MapStates
	/// <summary>
	/// No member is zero, so a default value matches no state.
	/// </summary>
	public enum GestionMapStates{
		Inerte = 1,
		Open = 10,
		New = 11,
		Clone = 50,
		CloseMap= 51,
		QuitWithDelete = 91
	}
#endregion
}
