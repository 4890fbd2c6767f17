/*
 * Defines numeric map state codes; the last five names reuse earlier values instead of adding new
 * ones.
 */
using System.Windows.Forms;
namespace _GestionWorksSectEx{
#region SUB ENUM MapStates
	public enum GestionMapStates{
		Inerte = 1,
		Open = 10,
		New = 11,
		Clone = 50,
		CloseMap= 51,
		QuitWithDelete = 91,
		// Names the main screen reads each result under.
		GestionMapStatesNoSelected = Inerte,
		GestionMapStatesNewJob = New,
		/// <summary>
		/// LoadJob, LoadApp and LoadRange all equal Open (10), so comparisons cannot tell them
		/// apart.
		/// </summary>
		GestionMapStatesLoadJob = Open,
		GestionMapStatesLoadApp = Open,
		GestionMapStatesLoadRange = Open
	}
#endregion
}
