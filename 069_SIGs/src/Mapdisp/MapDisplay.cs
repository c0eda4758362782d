/*
 * Declares the event delegates a map surface uses for shift, position, mouse, click and
 * double-click input. Each passes the surface as Sender, and every position travels as double X
 * and Y values. Mouse-move, shift and shift-release handlers also carry the shift state.
 */
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;

namespace Mapdisp
{
  public delegate void SurfaceShiftHandler(mapctrls.TMapSurface Sender, Borland.Vcl.TShiftState Shift);
  public delegate void SurfacePositionHandler(mapctrls.TMapSurface Sender, double X, double Y);
  public delegate void SurfaceMouseDownHandler(mapctrls.TMapSurface Sender,
															Borland.Vcl.TMouseButton Button,
															Borland.Vcl.TShiftState Shift,
															double X,
															double Y);
  /// <summary>
  /// Has the same parameter list as SurfaceMouseDownHandler, but it is a separate delegate type. A
  /// variable of one cannot be assigned to the other directly, though the same method can be
  /// wrapped by both.
  /// </summary>
  public delegate void SurfaceMouseUpHandler(mapctrls.TMapSurface Sender,
															Borland.Vcl.TMouseButton Button,
															Borland.Vcl.TShiftState Shift,
															double X,
															double Y);
  public delegate void SurfaceMouseMoveHandler(mapctrls.TMapSurface Sender,
															Borland.Vcl.TShiftState Shift,
															double X,
															double Y);
  public delegate void SurfaceClickHandler(mapctrls.TMapSurface Sender, double X, double Y);
  public delegate void SurfaceDoubleClickHandler(mapctrls.TMapSurface Sender, double X, double Y);
  public delegate void SurfaceShiftReleaseHandler(mapctrls.TMapSurface Sender, Borland.Vcl.TShiftState Shift);
}
