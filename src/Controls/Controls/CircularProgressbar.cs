/*
 * Draws an open ring and spins it without end: DefiningGeometry gives its shape, and the
 * constructor starts a one-second, full-turn rotation.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace TeltaTro.Controls.Controls
{
  /// <summary>
  /// The account panel's busy indicator: three quarters of a ring, turning.
  /// </summary>
  public class CircularProgressbar : Shape
  {
    public CircularProgressbar()
    {
      Width = Height = 48;
      Stroke = Brushes.CornflowerBlue;
      StrokeThickness = 4;
      // An origin of (0.5, 0.5) makes the rotation turn about the shape's centre.
      RenderTransformOrigin = new Point(0.5, 0.5);
      RenderTransform = new RotateTransform();
      RenderTransform.BeginAnimation(RotateTransform.AngleProperty,
        new DoubleAnimation(0, 360, TimeSpan.FromSeconds(1)) { RepeatBehavior = RepeatBehavior.Forever });
    }

    /// <summary>
    /// The arc's centre is (24,24) with radius 22, so the 4-wide stroke fits the 48 size; clockwise
    /// from top (24,2) to left (2,24) covers 270 degrees.
    /// </summary>
    protected override Geometry DefiningGeometry =>
      new PathGeometry(new[] { new PathFigure(new Point(24, 2),
        new[] { new ArcSegment(new Point(2, 24), new Size(22, 22), 0, true, SweepDirection.Clockwise, true) }, false) });
  }
}
