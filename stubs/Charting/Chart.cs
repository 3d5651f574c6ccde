// Remplaçant simple (stubs/) du contrôle Chart de System.Windows.Forms.DataVisualization.Charting, dont
// la copie de Mono lève NotImplementedException. Il dessine sans plus : les zones l'une sous l'autre,
// et dans chacune les séries qui la nomment, à l'échelle des Minimum et Maximum de ses axes ; Line en
// polyligne, StepLine en marches, Point en points, dans la couleur et l'épaisseur de la série.
// Ni légende, ni étiquettes, ni grille, ni palette, ni 3D.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Series> Series { get; } = new List<Series>();
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public Color BorderlineColor { get; set; }
        public bool IsSoftShadows { get; set; }
        public ChartColorPalette Palette { get; set; }

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int marge = 10;
            int hauteur = ChartAreas.Count == 0 ? 0 : Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                Rectangle zone = new Rectangle(marge, i * hauteur + marge, Width - 2 * marge, hauteur - 2 * marge);
                if (zone.Width <= 0 || zone.Height <= 0)
                {
                    continue;
                }
                e.Graphics.DrawRectangle(Pens.Gray, zone);
                List<Series> series = Series.Where(s => s.ChartArea == ChartAreas[i].Name).ToList();
                List<DataPoint> points = series.SelectMany(s => s.Points).ToList();
                if (points.Count == 0)
                {
                    continue;
                }
                Axis x = ChartAreas[i].AxisX;
                Axis y = ChartAreas[i].AxisY;
                // When an axis bound is NaN, this stub takes the exact lowest or highest value of
                // the points. Y uses only each point's first value and ignores IsStartedFromZero.
                // In the library, automatic bounds are rounded and, with IsStartedFromZero true
                // (its default), the Y range is widened to include zero.
                double minX = double.IsNaN(x.Minimum) ? points.Min(p => p.XValue) : x.Minimum;
                double maxX = double.IsNaN(x.Maximum) ? points.Max(p => p.XValue) : x.Maximum;
                double minY = double.IsNaN(y.Minimum) ? points.Min(p => p.YValues[0]) : y.Minimum;
                double maxY = double.IsNaN(y.Maximum) ? points.Max(p => p.YValues[0]) : y.Maximum;
                Func<DataPoint, PointF> versEcran = p => new PointF(
                    zone.Left + (float)(maxX == minX ? 0 : (p.XValue - minX) / (maxX - minX) * zone.Width),
                    zone.Bottom - (float)(maxY == minY ? 0 : (p.YValues[0] - minY) / (maxY - minY) * zone.Height));

                e.Graphics.SetClip(zone);
                foreach (Series serie in series.Where(s => s.Points.Count > 0))
                {
                    PointF[] ecran = serie.Points.Select(versEcran).ToArray();
                    using (Pen crayon = new Pen(serie.Color, serie.BorderWidth))
                    using (Brush pinceau = new SolidBrush(serie.Color))
                    {
                        if (serie.ChartType == SeriesChartType.Point)
                        {
                            float taille = serie.BorderWidth + 4;
                            foreach (PointF p in ecran)
                            {
                                e.Graphics.FillEllipse(pinceau, p.X - taille / 2, p.Y - taille / 2, taille, taille);
                            }
                        }
                        else if (ecran.Length > 1)
                        {
                            List<PointF> trace = new List<PointF> { ecran[0] };
                            for (int j = 1; j < ecran.Length; j++)
                            {
                                if (serie.ChartType == SeriesChartType.StepLine)
                                {
                                    trace.Add(new PointF(ecran[j].X, ecran[j - 1].Y));
                                }
                                trace.Add(ecran[j]);
                            }
                            e.Graphics.DrawLines(crayon, trace.ToArray());
                        }
                    }
                }
                e.Graphics.ResetClip();
            }
        }
    }
}
