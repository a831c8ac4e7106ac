/*
 * Declares callbacks a grid can take to get a wrapped object's text or texts, pick its background
 * from a default brush, paint it and its border inside given bounds, and signal selection changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SELTEZA.Grid {   
  public delegate string StringValueGetter( ObjectWrapper wrapper );
  public delegate string [] StringArrayValueGetter(ObjectWrapper wrapper);
  public delegate Brush ObjectWrapperBackgroundGetter( ObjectWrapper wrapper, Brush defaultBackBrush );
  public delegate void ObjectWrapperPainter( ObjectWrapper wrapper, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush );
  public delegate void ObjectWrapperBorderPainter( ObjectWrapper wrapper, Graphics g, Rectangle bounds );
  public delegate void GridSelectionChanged();
}
