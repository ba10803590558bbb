/*
 * Lets the user pick a closed polygon in the connected drawing and fills the caller's list with
 * the picked points. Each pick draws a temporary segment from the previous pick, and a dashed
 * segment back to the first pick previews the closing edge. Picking stops on a cancelled or failed
 * pick, or when a pick equals the first stored point. Afterwards every temporary drawing is
 * deleted and the document is closed.
 */
using CivilInterop;
using CorridorModel;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInteropBase
    {
        public void GetPolygon(List<Point2D> points, string promptPolygon, string promptNextPoint, string promptLastPoint)
        {
            // Holds every temporary entity drawn during picking so the finally block can delete
            // them.
            var drawObjs = new List<object>();
            try
            {
                // Because the list is cleared first, a failure leaves only the points from this
                // call.
                points.Clear();
                if (this.ConnectDocument(_documentName) == true)
                {
                    Interaction.AppActivate(_ieApp.Caption);
                    _eDoc.Utility.Prompt(promptPolygon);
                    dynamic firstPicked = null;
                    dynamic pickedO = null;
                    Point3D point = null;
                    dynamic polyline = null;
                    do
                    {
                        // Replaces the dashed closing preview from the latest pick back to the
                        // first, so only one preview exists at a time.
                        if (firstPicked != null && points.Count >= 2)
                        {
                            if (polyline != null)
                            {
                                polyline.Delete();
                                drawObjs.Remove(polyline);
                            }
                            polyline = _eData.ModelSpace.AddLine(pickedO, firstPicked);
                            polyline.TrueColor.ColorMethod = 194;
                            polyline.TrueColor.SetRGB(20, 20, 20);
                            polyline.Linetype = "Dashed";
                            // The dash scale grows with the segment length, so long and short
                            // edges show a similar number of dashes.
                            polyline.LinetypeScale = polyline.Length / 5d;
                            polyline.Update();
                            drawObjs.Add(polyline);
                        }
                        // The previous pass's pick is stored here, one pass late. Once more than
                        // two points are stored, the prompt asks for the last point.
                        if ((point != null))
                        {
                            points.Add(point);
                            if (points.Count > 2)
                            {
                                _eDoc.Utility.Prompt(promptLastPoint);
                            }
                            else
                            {
                                _eDoc.Utility.Prompt(promptNextPoint);
                            }
                        }
                        dynamic picked = null;
                        try
                        {
                            picked = _eDoc.Utility.GetPoint();
                        }
                        catch
                        {
                            picked = null;
                        }
                        // A cancelled pick clears point, which the code after the loop uses to
                        // close the polygon on the first point.
                        if (picked == null)
                        {
                            point = null;
                            break;
                        }
                        point = new Point3D() { X = picked[0], Y = picked[1], Z = picked[2] };
                        if (pickedO != null)
                        {
                            drawObjs.Add(_eData.ModelSpace.AddLine(pickedO, picked));
                        }
                        else
                        {
                            firstPicked = picked;
                        }
                        pickedO = picked;
                    } while ((Point2D)point != points.FirstOrDefault());
                    // That final A is appended, giving A, B, C, A. After a cancel, three or more
                    // points are closed by repeating the first point, and fewer points are left
                    // open.
                    if (point != null)
                        points.Add(point);
                    else if (points.Count > 2)
                        points.Add(points[0]);
                }
            }
            catch
            {
                // Errors return silently and leave the points collected so far in the list.
                return;
            }
            finally
            {
                // Deletion errors are swallowed so that CloseDocument still runs.
                try
                {
                    foreach (dynamic drawObj in drawObjs)
                        drawObj.Delete();
                }
                catch { }
                this.CloseDocument();
            }
        }
    }
}
