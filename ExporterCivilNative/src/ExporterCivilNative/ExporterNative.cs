namespace ExporterCivilNative
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;
    using System;
    using System.Globalization;
    using System.Linq;
    using REX.Common;

    /// <summary>    
    /// ExporterNative class.
    /// </summary>    
    public class ExporterNative : IExtensionApplication
    {
        /// <summary>
        /// Retrieve Filename from TypedValue
        /// </summary>
        private static string RetrieveFilename(TypedValue value)
        {
            // retrieve the string parameter
            var parameter = value.Value.ToString();
            // if the pameter is valid
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // Leading and trailing whitespace is kept. Only null, empty or all-whitespace text
                // is rejected.
                return parameter;
            }

            // NULL if the parameter was invalid
            return null;
        }

        /// <summary>
        /// Returns null unless the text holds at least 8 comma-separated numbers.
        /// </summary>
        private static Tuple<Vector3d, Vector3d, double, double, double> RetrieveData(TypedValue value)
        {
            // retrieve the string parameter
            var parameter = value.Value.ToString();
            // if the parameter is valid
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // Parsing uses the invariant culture, so "." is the decimal mark regardless of the
                // drawing's locale. A token that is not a number throws, which the outer catch in
                // SetSolid swallows.
                var doubleParameters = parameter.Split(',').Select(str => double.Parse(str, CultureInfo.InvariantCulture.NumberFormat)).ToArray();
                if (doubleParameters.Length >= 8)
                {
                    // Indices 0–2 and 3–5 form the two vectors, 6 and 7 are copied as is, and a
                    // missing ninth value becomes 0. For example, "1,2,3,4,5,6,0.5,0" yields
                    // (1,2,3), (4,5,6), 0.5, 0, 0.
                    return new Tuple<Vector3d, Vector3d, double, double, double>(
                       new Vector3d(doubleParameters[0], doubleParameters[1], doubleParameters[2]),
                       new Vector3d(doubleParameters[3], doubleParameters[4], doubleParameters[5]),
                       doubleParameters[6],
                       doubleParameters[7],
                       doubleParameters.Length >= 9 ? doubleParameters[8] : 0
                   );
                }
            }

            // NULL if the parameter was invalid
            return null;
        }

        /// <summary>
        /// Each step is right-multiplied, so on a point the last appended step acts first. The
        /// north rotation applies first, then the negative source shift, the scale about the
        /// origin, the rotation and finally the destination shift. Steps that would be identity are
        /// skipped.
        /// </summary>
        private static Matrix3d GetTransformMatrix(Vector3d sourceVector, Vector3d destinationVector, double scaleFactor, double rotationAngleInRadians, double rotationNorthInRadians)
        {
            // 1: Translate: moves an exploded Civil 3D model to its correct position in the drawing.
            // 2: Rotate: rotates the exploded Civil 3D model around the ground origin or Model Base Origin.
            // 3: Scale: scales the exploded Civil 3D model.
            // 4: Translate: moves an exploded Civil 3D model to the Civil 3D origin, represented by the Origin value.
            // 5: Rotate: rotates an exploded Civil 3D model to the north direction, represented by the RotationNorth value.
            var transformMatrix = Matrix3d.Identity;

            // ground origin 0,0,0
            var groundOrigin = new Point3d();
            // if we have a destination vector
            if (destinationVector.LengthSqrd > 0)
            {
                // Translate
                transformMatrix *= Matrix3d.Displacement(destinationVector);
            }
            // if we have a rotation angle
            if (0 != rotationAngleInRadians)
            {
                // Rotate
                transformMatrix *= Matrix3d.Rotation(rotationAngleInRadians, transformMatrix.CoordinateSystem3d.Zaxis, groundOrigin);
            }
            // if the scaleFactory is not 1
            if (1 != scaleFactor)
            {
                // Scale
                transformMatrix *= Matrix3d.Scaling(scaleFactor, groundOrigin);
            }
            // if we have a displacement
            if (sourceVector.LengthSqrd > 0)
            {
                // Translate
                transformMatrix *= Matrix3d.Displacement(-sourceVector);
            }
            // if we have a rotation north
            if (0 != rotationNorthInRadians)
            {
                // Rotate
                transformMatrix *= Matrix3d.Rotation(rotationNorthInRadians, transformMatrix.CoordinateSystem3d.Zaxis, groundOrigin);
            }

            // With all inputs zero and scale 1, this is the identity.
            return transformMatrix;
        }

        /// <summary>
        /// Callable from AutoLISP as (SetSolid "file" "numbers"). It returns nothing to the caller,
        /// and any failure is silent.
        /// </summary>
        [LispFunction("SetSolid")]
        public static void SetSolid(ResultBuffer args)
        {
            // Every exception is swallowed so a bad call cannot bring down the host. Failures
            // leave the drawing unchanged.
            try
            {
                string filename = null;
                // if the result buffer from the LISP call in AutoCAD is not null
                if (null != args)
                {
                    var argsArray = args.AsArray();
                    short textType = 5005;
                    var argsCount = argsArray.Count();
                    // Only proceeds when there are exactly two arguments and both carry the text
                    // type code. Any other call does nothing.
                    if (argsArray.Count(value => value.TypeCode == textType) == argsCount && argsCount == 2)
                    {
                        // Retrieve the filename value
                        filename = RetrieveFilename(argsArray[0]);

                        // Retrieve the data values
                        var data = RetrieveData(argsArray[1]);

                        // if the filename and data values are valid
                        if (!string.IsNullOrEmpty(filename) && null != data)
                        {
                            // retrieve the current document
                            var currentDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                            currentDoc.Database.WorldUcsBaseOrigin((OrthographicView)0);
                            currentDoc.Database.WorldPaperspaceUcsBaseOrigin((OrthographicView)0);

                            var sourceVector = data.Item1;
                            var destinationVector = data.Item2;
                            var rotationAngleInRadians = data.Item3;
                            var rotationNorthInRadians = data.Item4;
                            var scaleFactor = data.Item5;
                            var numberOfIterations = 1;
                           
                            var transformMatrix = GetTransformMatrix(destinationVector, sourceVector, rotationNorthInRadians, rotationAngleInRadians, scaleFactor);
                            var additionalTransform = Matrix3d.Identity;
                            // start a new transaction
                            using (var transaction = currentDoc.Database.TransactionManager.StartTransaction())
                            {
                                // Any failure while importing or appending aborts the transaction,
                                // so no solids from a partly processed file are kept.
                                try
                                {
                                    // retrieve the block table
                                    var blockTable = (BlockTable)transaction.GetObject(currentDoc.Database.BlockTableId, OpenMode.ForRead);
                                    // retrieve the ModelSpace btr
                                    var btr = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                                    // Import sat file.
                                    var bodies = Body.AcisIn(filename);
                                    // Bodies that are not Solid3d are neither transformed nor
                                    // added to model space.
                                    foreach (var row in bodies)
                                    {
                                        var numIter = numberOfIterations;
                                        var solid = row as Solid3d;
                                        if (null != solid)
                                        {
                                            solid.TransformBy(transformMatrix);
                                            for (; numIter>1; --numIter)
                                            {
                                                solid.TransformBy(additionalTransform);
                                            }
                                            // Solids must be appended to model space and
                                            // registered with the transaction before Commit, or
                                            // they are not persisted.
                                            btr.AppendEntity(solid);
                                            transaction.AddNewlyCreatedDBObject(solid, true);
                                        }
                                    }

                                    // Save the changes and dispose of the transaction
                                    transaction.Commit();
                                }
                                catch 
                                {
                                    // discard the changes
                                    transaction.Abort();
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
            }
        }

        void IExtensionApplication.Initialize()
        {
        }

        void IExtensionApplication.Terminate()
        {
        }
    }
}
