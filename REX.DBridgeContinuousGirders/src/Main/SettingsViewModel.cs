/*
 * Builds a settings grid of parameter groups for the UI and keeps a parallel store of the values,
 * keyed by a unique symbol. Each Add method first makes the symbol unique, then finds or creates
 * the group by name, adds a typed parameter view model to it, and finally records the starting
 * value under that symbol. The per-category overloads use the SectionShapeCategory enum name as
 * the group name and store the whole per-category dictionary under a single symbol.
 * UpdateDictionaries later walks the groups and writes edited view-model values back into the
 * store, turning group names back into categories. Callers read the results through Dictionaries
 * and Dictionary(key).
 */
using BrinoZa.Core;
using REX.Controls.WPF.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace REX.DBridgeContinuousGirders.Main
{
  /// <summary>
  /// Класс параметров настроек
  /// </summary>
  public class SettingsViewModel : ParametersViewModel
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    public SettingsViewModel() : this(null) { }

    #region Dictionaries
    /// <summary>
    /// Single-value entries hold the value itself. Per-category entries hold the
    /// Dictionary&lt;SectionShapeCategory, T&gt; that the caller passed in, and UpdateDictionary
    /// changes that dictionary in place.
    /// </summary>
    private Dictionary<string, object> _dictionaries = new Dictionary<string, object>();

    /// <summary>
    /// Returns a new array of the current symbols, so callers cannot change the key set through it.
    /// </summary>
    public string[] Dictionaries
    {
      get
      {
        return _dictionaries.Keys.ToArray();
      }
    }

    /// <summary>
    /// Returns the stored value or per-category dictionary, or null when the symbol is not in the
    /// store. A null key throws from ContainsKey.
    /// </summary>
    public object Dictionary(string key)
    {
      if (_dictionaries.ContainsKey(key))
        return _dictionaries[key];
      return null;
    }
    #endregion

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="parent">Родительская модель представления</param>
    public SettingsViewModel(MainViewModel parent)
      : base()
    {
      _parent = parent;
    }

    #region Параметры
    #region Информация о параметрах
    /// <summary>
    /// Расположение параметров по имени
    /// </summary>
    public override bool NameVisibility
    {
      // These values are fixed, so the grid always lists parameters by name and never by code.
      get { return true; }
    }

    /// <summary>
    /// Расположение параметров по коду
    /// </summary>
    public override bool CodeVisibility
    {
      get { return false; }
    }
    #endregion

    MainViewModel _parent;
    #endregion

    #region Dictionary methods
    /// <summary>
    /// Appends the smallest counter from 1 upward that gives an unused key. For example, if "h" and
    /// "h1" already exist, "h1" is tried and rejected, then "h2" is free, so symbol becomes "h2". A
    /// symbol that is not yet in the store is left as it is.
    /// </summary>
    protected void UniqueSymbol(ref string symbol)
    {
      if (_dictionaries.ContainsKey(symbol))
      {
        int i = 1;
        string key;
        do
        {
          key = symbol + i.ToString();
          ++i;
        } while (_dictionaries.ContainsKey(key));
        symbol = key;
      }
    }
    #endregion

    #region Add Parameters
    /// <summary>
    /// The enum name becomes the group name, which GetCategory later parses back. This round trip
    /// only works for groups created by the per-category methods.
    /// </summary>
    string GetName(SectionShapeCategory category)
    {
      return category.ToString();
    }

    /// <summary>
    /// Enum.Parse throws for a group name that is not a SectionShapeCategory name, such as a group
    /// made by a single-value Add method. UpdateDictionary swallows that exception.
    /// </summary>
    SectionShapeCategory GetCategory(string name)
    {
      return (SectionShapeCategory)Enum.Parse(typeof(SectionShapeCategory), name);
    }

    /// <summary>
    /// All the single-value Add methods follow the same order. The symbol is made unique before the
    /// view model is built, so the view model and the store key share the adjusted symbol.
    /// </summary>
    public void AddBoolParameter(bool value, string groupName, string symbol, string name, IValueConverter converter = null)
    {
      UniqueSymbol(ref symbol);

      // Groups are matched by exact name and the first match is reused, so every parameter given
      // the same groupName ends up in one group.
      var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
      if (group == null)
      {
        group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
        _parameterGroups.Add(group);
      }

      if (group != null)
      {
        ParameterViewModel parameter = new ParameterBoolViewModel(this, name, symbol, value, true, true, null) { Converter = converter };
        group.Parameters.Add(parameter);
      }
      // UniqueSymbol has just made the key unused, so this Add cannot hit a duplicate key. The
      // stored value stays the initial one until UpdateDictionaries copies edits back.
      _dictionaries.Add(symbol, value);
    }

    public void AddIntParameter<T>(T value, string groupName, string symbol, string name, T min, T max)
      where T : struct, IComparable, IFormattable, IConvertible
    {
      UniqueSymbol(ref symbol);

      var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
      if (group == null)
      {
        group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
        _parameterGroups.Add(group);
      }

      if (group != null)
      {
        // The min and max bounds go straight to the integer view model. T is limited to
        // convertible, comparable value types.
        ParameterViewModel parameter = new ParameterIntegerViewModel<T>(this, name, symbol, value, min, max, true, true, null);
        group.Parameters.Add(parameter);
      }
      _dictionaries.Add(symbol, value);
    }

    /// <summary>
    /// By default the range is unbounded and the unit is empty.
    /// </summary>
    public void AddDoubleParameter(double value, string groupName, string symbol, string name, double min = double.NegativeInfinity, double max = double.PositiveInfinity, string unit = "")
    {
      UniqueSymbol(ref symbol);

      var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
      if (group == null)
      {
        group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
        _parameterGroups.Add(group);
      }

      if (group != null)
      {
        ParameterViewModel parameter = new ParameterRangedViewModel(this, name, symbol, unit, value, min, max, true, true, null);
        group.Parameters.Add(parameter);
      }
      _dictionaries.Add(symbol, value);
    }

    public void AddVariantsParameter(object value, IList<object> values, string groupName, string symbol, string name, IValueConverter converter = null)
    {
      UniqueSymbol(ref symbol);

      var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
      if (group == null)
      {
        group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
        _parameterGroups.Add(group);
      }

      if (group != null)
      {
        // values is the list of choices handed to the variants view model. The store keeps only
        // the selected value.
        ParameterViewModel parameter = new ParameterVariantsViewModel(this, name, symbol, value, values, true, true, null) { Converter = converter };
        group.Parameters.Add(parameter);
      }
      _dictionaries.Add(symbol, value);
    }

    public void AddEnumParameter(Enum value, string groupName, string symbol, string name, IValueConverter converter = null)
    {
      UniqueSymbol(ref symbol);

      var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
      if (group == null)
      {
        group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
        _parameterGroups.Add(group);
      }

      if (group != null)
      {
        ParameterViewModel parameter = new ParameterEnumViewModel(this, name, symbol, value, true, true, null) { Converter = converter };
        group.Parameters.Add(parameter);
      }
      _dictionaries.Add(symbol, value);
    }

    /// <summary>
    /// A plain ParameterViewModel is used for any other type. UpdateDictionaries later writes its
    /// value back only if the runtime value is a string, double, int, uint or bool.
    /// </summary>
    public void AddParameter<T>(T value, string groupName, string symbol, string name)
    {
      UniqueSymbol(ref symbol);

      var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
      if (group == null)
      {
        group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
        _parameterGroups.Add(group);
      }

      if (group != null)
      {
        ParameterViewModel parameter = new ParameterViewModel(this, name, symbol, value, true, true, null);
        group.Parameters.Add(parameter);
      }
      _dictionaries.Add(symbol, value);
    }
    #endregion

    #region Add parameters
    /// <summary>
    /// All the per-category Add methods work the same way. One symbol is shared by every category,
    /// and each category key gets its own view model in the group named after it. For example, two
    /// categories produce two groups with one parameter each, both carrying the same symbol.
    /// </summary>
    public void AddBoolParameters(Dictionary<SectionShapeCategory, bool> parameters, string symbol, string name, int min, int max, IValueConverter converter = null)
    {
      UniqueSymbol(ref symbol);
      foreach (var key in parameters.Keys)
      {
        string groupName = GetName(key);
        var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
        if (group == null)
        {
          group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
          _parameterGroups.Add(group);
        }

        if (group != null)
        {
          ParameterViewModel parameter = new ParameterBoolViewModel(this, name, symbol, parameters[key], true, true, null) { Converter = converter };
          group.Parameters.Add(parameter);
        }
      }
      // The caller's dictionary object itself is stored. Later edits are written into it, so the
      // caller sees them through its own reference.
      _dictionaries.Add(symbol, parameters);
    }

    public void AddIntParameters<T>(Dictionary<SectionShapeCategory, T> parameters, string symbol, string name, T min, T max)
      where T : struct, IComparable, IFormattable, IConvertible
    {
      UniqueSymbol(ref symbol);
      foreach (var key in parameters.Keys)
      {
        string groupName = GetName(key);
        var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
        if (group == null)
        {
          group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
          _parameterGroups.Add(group);
        }

        if (group != null)
        {
          ParameterViewModel parameter = new ParameterIntegerViewModel<T>(this, name, symbol, parameters[key], min, max, true, true, null);
          group.Parameters.Add(parameter);
        }
      }
      // Like the other per-category methods, this stores one store entry holding every category's
      // value.
      _dictionaries.Add(symbol, parameters);
    }

    public void AddDoubleParameters(Dictionary<SectionShapeCategory, double> parameters, string symbol, string name, double min, double max, string unit)
    {
      UniqueSymbol(ref symbol);
      foreach (var key in parameters.Keys)
      {
        string groupName = GetName(key);
        var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
        if (group == null)
        {
          group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
          _parameterGroups.Add(group);
        }

        if (group != null)
        {
          ParameterViewModel parameter = new ParameterRangedViewModel(this, name, symbol, unit, parameters[key], min, max, true, true, null);
          group.Parameters.Add(parameter);
        }
      }
      _dictionaries.Add(symbol, parameters);
    }

    public void AddEnumParameters(Dictionary<SectionShapeCategory, Enum> parameters, string symbol, string name, IValueConverter converter = null)
    {
      UniqueSymbol(ref symbol);
      foreach (var key in parameters.Keys)
      {
        string groupName = GetName(key);
        var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
        if (group == null)
        {
          group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
          _parameterGroups.Add(group);
        }

        if (group != null)
        {
          ParameterViewModel parameter = new ParameterEnumViewModel(this, name, symbol, parameters[key], true, true, null) { Converter = converter };
          group.Parameters.Add(parameter);
        }
      }
      _dictionaries.Add(symbol, parameters);
    }

    public void AddVariantsParameters(Dictionary<SectionShapeCategory, object> parameters, IList<object> values, string symbol, string name, IValueConverter converter = null)
    {
      UniqueSymbol(ref symbol);
      foreach (var key in parameters.Keys)
      {
        string groupName = GetName(key);
        var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
        if (group == null)
        {
          group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
          _parameterGroups.Add(group);
        }

        if (group != null)
        {
          ParameterViewModel parameter = new ParameterVariantsViewModel(this, name, symbol, parameters[key], values, true, true, null) { Converter = converter };
          group.Parameters.Add(parameter);
        }
      }
      _dictionaries.Add(symbol, parameters);
    }

    public void AddParameters<T>(Dictionary<SectionShapeCategory, T> parameters, string symbol, string name)
    {
      UniqueSymbol(ref symbol);
      foreach (var key in parameters.Keys)
      {
        string groupName = GetName(key);
        var group = _parameterGroups.FirstOrDefault(item => item.Name == groupName);
        if (group == null)
        {
          group = new ParameterGroupViewModel(groupName, new ParameterViewModel[] { }, true);
          _parameterGroups.Add(group);
        }

        if (group != null)
        {
          ParameterViewModel parameter = new ParameterViewModel(this, name, symbol, parameters[key], true, true, null);
          group.Parameters.Add(parameter);
        }
      }
      _dictionaries.Add(symbol, parameters);
    }
    #endregion

    #region Update dictionaries
    /// <summary>
    /// Обновление dictionary
    /// </summary>
    public void UpdateDictionaries()
    {
      // Copies the current view-model values back into the store. Any exception ends the whole
      // pass silently, and parameters not yet visited are not written back.
      try
      {
        foreach (var group in _parameterGroups)
        {
          foreach (var parameter in group.Parameters)
          {
            // The first matching branch wins. Specific view-model types are checked first; after
            // that, the runtime type of Value decides. A value of any other type is skipped.
            if (parameter is ParameterRangedViewModel)
              UpdateDictionary(parameter.ClearSymbol, group.Name, ((parameter as ParameterRangedViewModel).ValueInner));
            else if (parameter is ParameterIntViewModel)
              UpdateDictionary(parameter.ClearSymbol, group.Name, ((parameter as ParameterIntViewModel).Value));
            else if (parameter is ParameterUIntViewModel)
              UpdateDictionary(parameter.ClearSymbol, group.Name, ((parameter as ParameterUIntViewModel).Value));
            else if (parameter is ParameterBoolViewModel)
              UpdateDictionary(parameter.ClearSymbol, group.Name, ((parameter as ParameterBoolViewModel).Value));
            else if (parameter is ParameterEnumViewModel)
              UpdateDictionary(parameter.ClearSymbol, group.Name, parameter.Value as Enum);
            else if (parameter is ParameterVariantsViewModel)
              UpdateDictionary<object>(parameter.ClearSymbol, group.Name, parameter.Value);
            else if (parameter.Value is string)
              UpdateDictionary(parameter.ClearSymbol, group.Name, parameter.Value as string);
            else if (parameter.Value is double)
              UpdateDictionary(parameter.ClearSymbol, group.Name, (double)parameter.Value);
            else if (parameter.Value is int)
              UpdateDictionary(parameter.ClearSymbol, group.Name, (int)parameter.Value);
            else if (parameter.Value is uint)
              UpdateDictionary(parameter.ClearSymbol, group.Name, (uint)parameter.Value);
            else if (parameter.Value is bool)
              UpdateDictionary(parameter.ClearSymbol, group.Name, (bool)parameter.Value);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Обновление Dictionary
    /// </summary>
    public void UpdateDictionary<T>(string symbol, string category, T value)
    {
      // Symbols that are not in the store are ignored, and exceptions are swallowed, so a failed
      // update leaves the old value in place.
      try
      {
        if (_dictionaries.ContainsKey(symbol))
        {
          // The cast succeeds only when the stored entry is exactly
          // Dictionary<SectionShapeCategory, T>. For example, a Dictionary<SectionShapeCategory,
          // object> from AddVariantsParameters matches UpdateDictionary<object>. A single value,
          // or a dictionary with a different value type, falls through to the replacement below.
          var values = _dictionaries[symbol] as Dictionary<SectionShapeCategory, T>;
          if (values != null)
          {
            // The group name is parsed back into the category that GetName produced.
            var section = GetCategory(category);
            // A category missing from the dictionary is added rather than rejected.
            if (values.ContainsKey(section))
              values[section] = value;
            else
              values.Add(section, value);
            // Returning here keeps the per-category dictionary from being overwritten by a single
            // value.
            return;
          }
          // For a single-value symbol, the stored value is replaced outright.
          _dictionaries[symbol] = value;
        }
      }
      catch
      {
      }
    }
    #endregion

    /// <summary>
    /// These descriptor overrides do nothing, so settings never create, change or remove a bridge
    /// descriptor.
    /// </summary>
    public override void CreateDescriptor(BridgeDescriptor bridgeDescriptor)
    { }

    public override void UpdateDescriptor(bool force = false)
    { }

    public override void UpdateDescriptor(string parameterName, bool force = false)
    { }

    public override void RemoveDescriptor(BridgeDescriptor bridgeDescriptor)
    { }
  }
}
