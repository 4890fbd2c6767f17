/*
 * Names file-selection states with explicit integer values.
 */
namespace _SelectFile
{
    public enum SelectFileStates
    { 
        /// <summary>
        /// No member is zero, so a default value matches none.
        /// </summary>
        Inerte =1,
        Open = 10,
        SelectFileItemSelected = 11,
    }
}
