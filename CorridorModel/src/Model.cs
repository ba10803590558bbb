using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// The corridor model exchanged as XML: project, application, units, the corridors
    /// (roadways), their baselines (alignments) and the source reference points.
    /// </summary>
    [Serializable]
    [XmlRoot("LandXML")]
    public class Model
    {
        public Model()
        {
            Project = new Project();
            Application = new Application();
            CoordinateSystem = new CoordinateSystem();
            Units = new Units();
            Alignments = new AlignmentCollection();
            Roadways = new List<Roadway>();
            SourcePoints = new List<Point3D>();
        }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("Project")]
        public Project Project { get; set; }

        [XmlElement("Application")]
        public Application Application { get; set; }

        [XmlElement("CoordinateSystem")]
        public CoordinateSystem CoordinateSystem { get; set; }

        [XmlElement("Units")]
        public Units Units { get; set; }

        [XmlElement("Alignments")]
        public AlignmentCollection Alignments { get; set; }

        [XmlArray("Roadways")]
        [XmlArrayItem("Roadway")]
        public List<Roadway> Roadways { get; set; }

        [XmlArray("SourcePoints")]
        [XmlArrayItem("Point")]
        public List<Point3D> SourcePoints { get; set; }

        /// <summary>
        /// Centre of the box around all cross-section points of all alignments.
        /// </summary>
        [XmlIgnore]
        public Point3D GeometricCenter
        {
            get { return BoxCenter(Alignments.CoreCollection.SelectMany(item => item.CrossSections)); }
        }

        /// <summary>
        /// Starts a model for a drawing: project name and file, the exporting application, the
        /// file format version and one unit entry (metric when metricFactor is 1). The model's
        /// name is the project name, else the drawing file's name.
        /// </summary>
        public void Initialize(string projectName, string fileName, Application application, int metricFactor, string version)
        {
            Project = new Project { Name = projectName, File = fileName };
            Application = application ?? new Application();
            Version = version;
            Name = !string.IsNullOrWhiteSpace(projectName) ? projectName
                : (string.IsNullOrWhiteSpace(fileName) ? string.Empty : Path.GetFileNameWithoutExtension(fileName));
            CoordinateSystem = new CoordinateSystem();
            Units = new Units();
            Units.units.Add(new Unit(metricFactor));
        }

        public void Transform(GeometryTransformations transformations)
        {
            foreach (var alignment in Alignments.CoreCollection)
                alignment.Transform(transformations);

            foreach (var point in SourcePoints)
                transformations.Transform(point);
        }

        public bool Serialize(string fileName)
        {
            try
            {
                using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    return Serialize(stream);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the model to the stream and leaves the stream open.
        /// </summary>
        public bool Serialize(Stream stream)
        {
            try
            {
                new XmlSerializer(typeof(Model)).Serialize(stream, this);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a model from a file; null when the file is missing or is not a model.
        /// </summary>
        public static Model Deserialize(string fileName)
        {
            try
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    return Deserialize(stream);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads a model from the stream and restores the links that XML does not hold; null
        /// when the stream is not a model.
        /// </summary>
        public static Model Deserialize(Stream stream)
        {
            try
            {
                var model = (Model)new XmlSerializer(typeof(Model)).Deserialize(stream);
                model.Connect();
                return model;
            }
            catch
            {
                return null;
            }
        }

        private void Connect()
        {
            foreach (var alignment in Alignments.CoreCollection)
                alignment.Connect();

            foreach (var roadway in Roadways)
            {
                roadway.LandXml = this;
                foreach (var alignment in Alignments.CoreCollection.Where(item => roadway.AlignmentIDs != null && item.ID != null && roadway.AlignmentIDs.Contains(item.ID)))
                    alignment.Roadway = roadway;
            }
        }

        internal static Point3D BoxCenter(IEnumerable<Point3D> points)
        {
            var list = points.ToList();
            if (list.Count == 0)
                return new Point3D();

            return new Point3D(
                (list.Min(item => item.X) + list.Max(item => item.X)) * 0.5,
                (list.Min(item => item.Y) + list.Max(item => item.Y)) * 0.5,
                (list.Min(item => item.Z) + list.Max(item => item.Z)) * 0.5);
        }
    }
}
