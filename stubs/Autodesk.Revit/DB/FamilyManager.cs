// Stand-in for the BIM host's API (Autodesk.Revit.DB): the types and parameters of a family document, with the parameters' values per type.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FamilyManager
    {
        readonly Document _Document;
        readonly List<FamilyParameter> _Parameters = new List<FamilyParameter>();
        readonly Dictionary<string, Dictionary<FamilyParameter, object>> _Values = new Dictionary<string, Dictionary<FamilyParameter, object>>();
        internal readonly List<string> TypeNames = new List<string>();
        string _Current;

        internal FamilyManager(Document document)
        {
            _Document = document;
        }

        public IList<FamilyParameter> Parameters { get { return _Parameters; } }

        /// <summary>Adds a family type and makes it the current one.</summary>
        public FamilyType NewType(string name)
        {
            // A name the family has already is taken again and made current, with no open
            // transaction checked, unlike the host, whose NewType throws for a duplicate name and
            // needs a transaction.
            if (!TypeNames.Contains(name))
                TypeNames.Add(name);
            _Current = name;
            return new FamilyType(name);
        }

        public IEnumerable<FamilyType> Types { get { return TypeNames.Select(n => new FamilyType(n)).ToList(); } }

        public FamilyParameter AddParameter(string name, BuiltInParameterGroup group, ParameterType type, bool isInstance)
        {
            if (!_Document.IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not modifiable: no transaction is open.");
            FamilyParameter p = get_Parameter(name);
            if (p != null)
                throw new System.ArgumentException("A parameter named " + name + " exists already.");
            StorageType storage = type == ParameterType.Text ? StorageType.String : type == ParameterType.Integer || type == ParameterType.YesNo ? StorageType.Integer : type == ParameterType.Material ? StorageType.ElementId : StorageType.Double;
            p = new FamilyParameter { Definition = new Definition { Name = name, ParameterType = type, ParameterGroup = group }, StorageType = storage, IsInstance = isInstance };
            _Parameters.Add(p);
            return p;
        }

        public FamilyParameter get_Parameter(string name)
        {
            return _Parameters.FirstOrDefault(p => p.Definition.Name == name);
        }

        public void Set(FamilyParameter parameter, double value) { SetValue(parameter, value); }
        public void Set(FamilyParameter parameter, int value) { SetValue(parameter, value); }
        public void Set(FamilyParameter parameter, string value) { SetValue(parameter, value); }
        public void Set(FamilyParameter parameter, ElementId value) { SetValue(parameter, value); }

        void SetValue(FamilyParameter parameter, object value)
        {
            // Only a current type is required here: no open transaction and no match of the value
            // with the parameter's storage type are checked, unlike the host's Set.
            if (_Current == null)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The family has no current type.");
            Dictionary<FamilyParameter, object> values;
            if (!_Values.TryGetValue(_Current, out values))
                _Values[_Current] = values = new Dictionary<FamilyParameter, object>();
            values[parameter] = value;
            foreach (Parameter associated in parameter.AssociatedParameters)
                associated.SetText(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>Drives an element's parameter by the family parameter.</summary>
        public void AssociateElementParameterToFamilyParameter(Parameter elementParameter, FamilyParameter familyParameter)
        {
            if (familyParameter != null && !familyParameter.AssociatedParameters.Contains(elementParameter))
                familyParameter.AssociatedParameters.Add(elementParameter);
        }
    }
}
