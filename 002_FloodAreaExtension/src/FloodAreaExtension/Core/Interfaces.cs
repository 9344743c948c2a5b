using System.Windows.Forms;

namespace FloodAreaExtension.Core
{
  /// <summary>
  /// The commands override updateLang to reset their caption, message and tooltip from localized
  /// resources.
  /// </summary>
  public interface ILanguageUpdateable
  {
    void updateLang();
  }

}

namespace FloodAreaExtension.GUI
{
  /// <summary>
  /// Interface to set the cursor
  /// </summary>
  public interface ICursorControl
  {
    /// <summary>
    /// Sets the specific cursor and replace the c const
    /// </summary>
    /// <param name="cur">cursor to be set</param>
    void SetCursor(Cursor cur);
  }
}
