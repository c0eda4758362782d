using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.MobileMappingCommands
{

  internal class GlobalHotkey
  {
    private int id;
    private int keyDef;

    [DllImport("user32.dll")]
    private static extern bool RegisterHotKey(IntPtr hWnd, int id, int mods, int keyDef);

    [DllImport("user32.dll")]
    private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    private IntPtr hWnd;
    private int uniqueCode;

    /// <summary>Initializes a new instance of the <see cref="T:Brimeto.Vce.UI.MobileMappingCommands.GlobalHotkey" /> class.
    /// 
    /// Register a hot key
    /// </summary>
    /// <param name="id">id</param>
    /// <param name="key">key</param>
    /// <param name="parent">parent</param>
    public GlobalHotkey(int id, Keys key, UserControl parent)
    {
      this.id = id;
      hWnd = parent.Handle;
      keyDef = (int) key;
      uniqueCode = GetHashCode();
    }

    /// <summary>Serves as a hash function for a particular type.</summary>
    /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
    public override int GetHashCode()
    {
      return id ^ keyDef ^ hWnd.ToInt32();
    }

    /// <summary>Registers the hot key.</summary>
    /// <returns><see langword="true" /> if the function succeeds; <see langword="false" /> if it fails</returns>
    /// <remarks>When calling <c>RegisterHotKey</c>, the system first checks to see if the hot key has
    /// already been registered. If it has, the function fails.
    ///
    /// From MSDN
    /// </remarks>
    public bool Register()
    {
      return RegisterHotKey(hWnd, uniqueCode, id, keyDef);
    }

    /// <summary>Unregisters the hot key.</summary>
    /// <returns><see langword="true" /> if the function succeeds; <see langword="false" /> if it fails</returns>
    public bool Unregister()
    {
      return UnregisterHotKey(hWnd, uniqueCode);
    }

    /// <summary>Finalizes an instance of the <see cref="T:System.Object" /> class.</summary>
    /// <remarks>Allows an <see cref="T:System.Object" /> to attempt to free resources and perform other cleanup operations before the <see cref="T:System.Object" /> is reclaimed by garbage collection.</remarks>
    ~GlobalHotkey()
    {
      Unregister();
    }

    public void Dispose()
    {
      Unregister();
      GC.SuppressFinalize(this);
    }
  }
}
