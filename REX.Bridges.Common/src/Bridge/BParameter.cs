/*
 * Holds one numeric or text value of a bridge model element, typed by a unit marker T that selects
 * its tolerance comparer, unit kind and display formatting. Writes to Value and TextValue run
 * inside an extension transaction. The first write records an undo value and registers
 * OnTransactionEnded, then the user validation functions check the value. The write then either
 * notifies the element and listeners or ends the transaction as cancelled. OnTransactionEnded
 * restores the recorded undo values on a cancel, clears them otherwise, and detaches itself.
 * Nested edit-box and combo-box item classes keep a snapshot of the value that OnValueChanged
 * refreshes, and failed validations add error texts that are joined into ErrorText.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using REX.Controls.Common;
using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
    /// Obiekt w modelu BParameter
    /// </summary>
    public class BParameter<T> : IBParameter, IComparable, IBExtensionChildObject, IBExtensionObject, IBParameterXmlSerializable where T : IBUnit
    {
        /// <summary>
        /// Obiekt reprezentujący brak BParameter
        /// </summary>
        public static readonly BParameter<T> Empty;
        
        /// <summary>
        /// Nazwa parametru dla BParameter-a Empty
        /// </summary>
        private const string EmptyName = "Empty";

        /// <summary>
        /// Komparator double dla danego typu
        /// </summary>
        private static IBComparer<double> _Comparer;

        /// <summary>
        /// Metoda na podstawie typu T zwraca komparator dla niego
        /// </summary>
        /// <returns>Komparator dla typu T</returns>
        public static IBComparer<double> GetComparer()
        {
	        // The test is an exact type match, so a T that merely implements or derives from
	        // IBAngle or IBLength falls through to the generic double comparer.
	        if (typeof(T) == typeof(IBAngle))
	        {
		        return BComparer.Angle.Default;
	        }
	        else if (typeof(T) == typeof(IBLength))
	        {
		        return BComparer.Length.Default;
	        }
			
			// Any other T, including text parameters, compares with the default double comparer.
			return BComparer<double>.Default;
        }

        /// <summary>
        /// Metoda na podstawie typu T zwraca EUnit dla niego
        /// </summary>
        /// <returns>EUnit dla typu T</returns>
        public static EUnitType GetEnumUnits()
        {
            // Uses the same exact-type tests as GetComparer; every other T is reported as Text.
            if (typeof(T) == typeof(IBAngle))
            {
                return EUnitType.Angle;
            }

            if (typeof(T) == typeof(IBLength))
            {
                return EUnitType.Length;
            }

            return EUnitType.Text;
        }

        /// <summary>
        /// Metoda wyświetla wartość w jednostkach wyświetlania obiektu BParameter
        /// </summary>
        /// <param name="extension">Model rozszerzenia</param>
        /// <param name="value">Wartość w modelowych jednostkach miary</param>
        /// <returns>Sformatowana, zlokalizowana wartość w jednostkach wyświetlania</returns>
        public static string DisplayFormatValue(BExtension extension, double value)
        {
            // The Type of T is converted to BType<IBUnit> so the units bridge can pick the display
            // unit; value is expected in model units, as Value and DisplayFormattedValue supply
            // it.
            return extension.UnitsBridge.Format(value, (BType<IBUnit>)typeof(T), true);
        }

        #region Properties

        /// <summary>
        /// Właściwość statyczna IBComparer dla danego typu T, na którym operuje BParameter
        /// </summary>
        public static IBComparer<double> Comparer
        {
	        get
	        {
		        // Computed on first read and cached; static fields exist per closed generic type,
		        // so each T keeps its own comparer.
		        if (_Comparer == null)
		        {
			        _Comparer = GetComparer();
		        }
				
				return _Comparer;
	        }
        }

        /// <summary>
        /// Starts as true; in this class it is only read and written through RefreshFromContext.
        /// </summary>
        private bool _refreshFromContext = true;
        public bool RefreshFromContext
        {
            get { return _refreshFromContext; }
            set { _refreshFromContext = value; }
        }
        #endregion


		#region Fields

        /// <summary>
        /// Kolekcja komunikatów o błędzie
        /// </summary>
        private ReadOnlyCollection<string> _ErrorTexts;

        /// <summary>
        /// Kolekcja komunikatów o błędzie - wewnętrzna
        /// </summary>
        private BCollection<string> _ErrorTextsCore = new BCollection<string>();

        /// <summary>
        /// Nazwa modelu
        /// </summary>
        private string _BridgeName;

        /// <summary>
        /// Wartość domyślna
        /// </summary>
        private double? _DefaultValue;

        /// <summary>
        /// TextBox reprezentujący parametr w dialogu
        /// </summary>
        private BEditBox _EditBox;

        /// <summary>
        /// Obiekt będąca właścicielem parametru
        /// </summary>
        private readonly BElement _Element;

        /// <summary>
        /// Nazwa grupy do której należy parametr
        /// </summary>
        private string _GroupName = "Other";

        /// <summary>
        /// Tekst grupy do której należy parametr
        /// </summary>
        private string _GroupText;

        /// <summary>
        /// Jednostki dla parametru
        /// </summary>
        private EUnitType? _EnumUnits;

        /// <summary>
        /// Komunikat o błędzie
        /// </summary>
        private string _ErrorText;

        /// <summary>
        /// Nazwa parametru
        /// </summary>
        private string _Name;

        /// <summary>
        /// Wartość czy nie podlega edycji 
        /// </summary>
        private bool _ReadOnly;


        /// <summary>
        /// Symbol parametru
        /// </summary>
        private string _Symbol;

        /// <summary>
        /// Tekst parametru
        /// </summary>
        private string _Text;

        /// <summary>
        /// Tooltip dla parametru
        /// </summary>
        private string _ToolTipText;

        /// <summary>
        /// Wartość undo
        /// </summary>
        private double? _UndoValue;

        /// <summary>
        /// Informacja czy wartość undo została ustawiona
        /// </summary>
        private bool _UndoValueSet;

        /// <summary>
        /// Tekst undo w przypadku wartości typu string
        /// </summary>
        private string _UndoTextValue;

        /// <summary>
        /// Informacja czy tekst undo został ustawiony
        /// </summary>
        private bool _UndoTextValueSet;

        /// <summary>
        /// Funkcja walidująca parametr - odpowiednik ValidationFunctions
        /// </summary>
        private UserValidation _UserValidation;

        /// <summary>
        /// Funkcja walidująca parametr w przypadku gdy jest parametrem typu string
        /// </summary>
        private UserTextValidation _UserTextValidation;

        /// <summary>
        /// Funkcja walidująca parametr
        /// </summary>
        private List<Func<IBParameter, double, bool>> _ValidationFunctions;

        /// <summary>
        /// Funkcja walidująca parametr typu string
        /// </summary>
        private List<Func<IBParameter, string, bool>> _TextValidationFunctions;

        /// <summary>
        /// Wartość w modelowych jednostkach miary
        /// </summary>
        private double? _Value;

        /// <summary>
        /// Domyślna wartość właściwości Value
        /// </summary>
        public const double ValuePropertyDefaultValue = 0.0;

        /// <summary>
        /// Informacja o widoczności parametru w dialogu
        /// </summary>
        private bool _Visible;

        /// <summary>
        /// Typ edycji parametru
        /// </summary>
        private BParameterEditType _EditType;

        /// <summary>
        /// Element listy rozwijanej reprezentujący parametr
        /// </summary>
        private BParameter<T>.BParameterComboBoxItem _ComboBoxItem;

        /// <summary>
        /// Element pola edycji reprezentujący parametr
        /// </summary>
        private BParameter<T>.BParameterEditBoxItem _EditBoxItem;

        /// <summary>
        /// Typ T
        /// </summary>
        private BType<IBUnit> _UnitType;

        /// <summary>
        /// Informacje czy wartość parametru ma być wyświetlana jako masa
        /// </summary>
        private bool _Mass;

        /// <summary>
        /// Informacja czy parametr reprezentuje obiekt ze Sprzężeniem do Revita
        /// </summary>
        private bool _RevitXml;

        /// <summary>
        /// Źródło danych dla parametru
        /// </summary>
        private System.Collections.IList _DataSource;

        /// <summary>
        /// Wartość w przypadku parametru typu string
        /// </summary>
        private string _TextValue;

        /// <summary>
        /// -1 means no selection, the same value BParameterComboBoxItem.Set stores when no list
        /// item matches.
        /// </summary>
        private int _SelectedIndex = -1;

        /// <summary>
        /// Informacja czy wartość parametru ma być wyświetlana jako przekrój
        /// </summary>
        private bool _CrossSection;

        #endregion

        #region Constructors

        /// <summary>
        /// Base constructor: Value, DefaultValue and the undo state stay unset, so HasValue is
        /// false and Value reads 0.0 until assigned; the group stays "Other" with no group text.
        /// </summary>
        public BParameter(BElement element, string name)
        {
            _BridgeName = null;
            _Element = element;
            _ErrorText = null;
            _Text = null;
            _ToolTipText = null;
            _Symbol = null;
            _Name = name;
            _UndoValue = null;
            _DefaultValue = null;
            _Value = null;

            ErrorTextChanged = null;
            ReadOnlyChanged = null;
            TransactionEnded = null;
            ValueChanged = null;
            VisibleChanged = null;

			_Visible = true;
            _ReadOnly = false;
            _EnumUnits = null;
            _UserValidation = null;
            _ValidationFunctions = null;
            _EditBox = null;
        }

        public BParameter(BElement element, string bridgeName, string symbol)
            : this(element, null)
        {
            // _BridgeName must be set before the bridge lookup because GetParameterText receives
            // this parameter; the symbol is assigned only afterwards, so the lookup sees a null
            // Symbol. With a null or empty bridge name no lookup happens and _Text stays null.
            _BridgeName = bridgeName;
            if (!string.IsNullOrEmpty(bridgeName))
            {
                _Text = element.Bridge.GetParameterText(this);
            }

            _Symbol = symbol;
        }

        public BParameter(BElement element, string bridgeName, string symbol, double defaultValue)
            : this(element, bridgeName, symbol)
        {
            // Sets only the default, so HasValue stays false and Value reads this default until a
            // value is assigned.
            _DefaultValue = defaultValue;
        }

        public BParameter(BElement element, string bridgeName, string symbol, double defaultValue, double value)
            : this(element, bridgeName, symbol, defaultValue)
        {
            // Assigning the field directly skips the transaction, validation and change
            // notifications that the Value setter runs.
            _Value = value;
        }

        /// <summary>
        /// Takes a plain name rather than a bridge name, so no bridge text lookup happens: Text and
        /// Value come straight from the arguments and BridgeName stays null.
        /// </summary>
        public BParameter(BElement element, string name, string symbol, double value, string text)
            : this(element, name)
        {
            _Symbol = symbol;
            _Value = value;
            _Text = text;
        }

        public BParameter(BElement element, string bridgeName, string symbol, string groupName)
            : this(element, bridgeName, symbol)
        {
            // The group name is stored before GetParameterGroupText is called because that lookup
            // receives this parameter; the GroupName setter keeps the same order.
            _GroupName = groupName;
            _GroupText = Element.Bridge.GetParameterGroupText(this);
        }

        #endregion


        /// <summary>
        /// Metoda dodaje komunikat o błędzie do parametru
        /// </summary>
        /// <param name="text">Tekst błędu</param>
    	public void AddErrorText(string text)
	    {
		    // Null, empty and already listed texts are ignored, so repeated failures of the same
		    // check add one entry. ErrorText is rebuilt as all entries joined by new lines; for
		    // example adding "A" then "B" gives A and B on separate lines.
		    if (!string.IsNullOrEmpty(text) && !ErrorTexts.Contains(text))
		    {
			    this._ErrorTextsCore.Add(text);
			    this.ErrorText = string.Join(Environment.NewLine, this.ErrorTexts);
		    }
	    }

        /// <summary>
        /// Metoda czyści listę komunikatów o błędach
        /// </summary>
	    public void ClearErrorTexts()
	    {
		    this._ErrorTextsCore.Clear();
		    // Uses an empty string rather than null, so the first clear on a fresh parameter still
		    // changes ErrorText from null and raises ErrorTextChanged once.
		    this.ErrorText = string.Empty;
	    }
        
        /// <summary>
        /// Metoda dodaje funkcję walidującą parametr
        /// </summary>
        /// <param name="validationFunction">Funkcja walidująca</param>
    	public void AddValidationFunction(Func<IBParameter, double, bool> validationFunction)
	    {
	        // Going through the lazy property creates the list, after which the UserValidation
	        // getter switches from the BEmpty placeholder to UserValidationCore.
	        this.ValidationFunctions.Add(validationFunction);
	    }

        /// <summary>
        /// Metoda czyści listę funkcji walidujących parametr
        /// </summary>
        /// <param name="validationFunction">Funkcja walidująca</param>
	    public void ClearValidationFunction(Func<IBParameter, double, bool> validationFunction)
	    {
	        // Empties the whole list; the list object stays allocated, so UserValidation keeps
	        // using UserValidationCore, which then passes every value.
	        this.ValidationFunctions.Clear();
	    }

        /// <summary>
        /// Usuwa funkcję walidującą parametr
        /// </summary>
        /// <param name="validationFunction">Funkcja walidująca</param>
	    public void RemoveValidationFunction(Func<IBParameter, double, bool> validationFunction)
	    {
	        // Delegate equality decides which entry is removed; a function not in the list leaves
	        // it unchanged. This call also allocates the list if it did not exist yet.
	        this.ValidationFunctions.Remove(validationFunction);
	    }

        /// <summary>
        /// Dodaje funkcję walidującą dla typu string
        /// </summary>
        /// <param name="textValidationFunction"> Funkcja walidująca dla typu string</param>
	    public void AddTextValidationFunction(Func<IBParameter, string, bool> textValidationFunction)
	    {
	        // Mirrors AddValidationFunction for text parameters; the existence of this list is
	        // what makes UserTextValidation switch to UserTextValidationCore.
	        this.TextValidationFunctions.Add(textValidationFunction);
	    }

        /// <summary>
        /// Czyści funkcję walidującą dla typu string
        /// </summary>
        /// <param name="textValidationFunction"> Funkcja walidująca dla typu string</param>
	    public void ClearTextValidationFunction(Func<IBParameter, string, bool> textValidationFunction)
	    {
	        // Empties all text validators; as with the numeric list, the empty list stays and text
	        // validation then passes every value.
	        this.TextValidationFunctions.Clear();
	    }

        /// <summary>
        /// Usuwa funkcję walidującą dla typu string
        /// </summary>
        /// <param name="textValidationFunction"> Funkcja walidująca dla typu string</param>
	    public void RemoveTextValidationFunction(Func<IBParameter, string, bool> textValidationFunction)
	    {
	        this.TextValidationFunctions.Remove(textValidationFunction);
	    }

        public Control GetControl()
        {
            // Returns the box attached through EditBox, or null when none is attached.
            return this._EditBox;
        }


		/// <summary>
		/// Metoda walidująca nową wartość w oparciu o przekazaną listę funkcji walidujących
		/// </summary>
		/// <param name="displayValue">Nowa wartość z displaya</param>
		/// <param name="unitObject">Obiekt jednostek (nieużywany)</param>
		/// <returns>True jeżeli walidacja się powiodła w przeciwnym razie false</returns>
    	private bool UserValidationCore(double displayValue, IUnitObject unitObject)
	    {
	        // Starts true and is combined with &= so every function runs even after one fails,
	        // letting each add its own error text; one false makes the whole result false.
	        bool result = true;
	
	        if (this._ValidationFunctions != null)
	        {
	            // The delegate is called with a display-unit value, so it is converted back to
	            // model units before the functions see it; the Value setter did the opposite
	            // conversion just before the call.
	            double value = Extension.UnitsBridge.FromDisplay(displayValue, this.UnitType);
	
	            foreach (Func<IBParameter, double, bool> validationFunction in this.ValidationFunctions)
	            {
	                result &= validationFunction(this, value);
	            }
	        }
	
	        if (result)
	        {
	            // Errors are cleared only on success, so after a failure the texts stay until a
	            // later value passes every function.
	            this.ClearErrorTexts();
	        }
	
	        return result;
	    }
	
	    /// <summary>
	    /// Metoda walidująca nową wartość w oparciu o przekazaną listę funkcji walidujących dla typu string
	    /// </summary>
	    /// <param name="value">Nowa wartośc</param>
	    /// <param name="unitObject">Obiekt jednostek (nieużywany)</param>
	    /// <returns>True jeżeli walidacja się powiodła w przeciwnym razie false</returns>
		private bool UserTextValidationCore(string value, IUnitObject unitObject)
        {
			// Same scheme as UserValidationCore but on the raw string, with no unit conversion.
			bool result = true;

			if (this._TextValidationFunctions != null)
			{
				foreach (Func<IBParameter, string, bool> textValidationFunction in this.TextValidationFunctions)
				{
					result &= textValidationFunction(this, value);
				}
			}

			if (result)
			{
				this.ClearErrorTexts();
			}

			return result;
		}
		
        public int CompareTo(object value)
        {
            int result = 0;

            if (value == null)
            {
                // A set parameter sorts before null (-1); an unset one compares equal to null.
                result = this.HasValue ? -1 : 0;
                return result;
            }

            if (value is BParameter<T>)
            {
                BParameter<T> other = (BParameter<T>)value;

                // Uses double.CompareTo on Value, not the tolerance comparer, so values that
                // Equals treats as equal can still order as different; an unset side contributes
                // its default value.
                result = this.Value.CompareTo(other.Value);

                return result;
            }

            IComparable icomparable = value as IComparable;

            // Plain comparables are converted to double where possible and compared against this
            // value. Parameters of a different T fall through and compare as equal.
            if (icomparable != null && !(value is IBParameter))
            {
                IConvertible convertible = value as IConvertible;
                // Example: Value 2.5 against the int 3 converts 3 to 3.0 and gives -1. A
                // comparable that is not convertible compares itself with Value and the sign is
                // flipped to keep this parameter's point of view.
                result = convertible != null ? this.Value.CompareTo(convertible.ToDouble(null)) : -icomparable.CompareTo(this.Value);
                return result;
            }

            return result;
        }


        public override bool Equals(object value)
        {
            bool result = false;

            if (value == null)
            {
                // A parameter equals null only when no value has been assigned, even though Value
                // would then read the default.
                result = !this.HasValue;
                return result;
            }

            if (value is BParameter<T>)
            {
                BParameter<T> other = (BParameter<T>)value;

                // Both sides must be set or both unset, and Value must then match within the
                // comparer tolerance. Example: a parameter set to 0 and an unset one with default
                // 0 are not equal because HasValue differs.
                result = (this.HasValue ^ other.HasValue) == false && BParameter<T>.Comparer.Equals(this.Value, other.Value);

                return result;
            }

            if (BEx.IsDouble(value))
            {
                // Numbers accepted by BEx.IsDouble compare with the tolerance comparer against
                // Value, set or not; the Value setter uses this path to skip writes within
                // tolerance of the current value.
                result = BParameter<T>.Comparer.Equals(BEx.AsDouble(value), this.Value);
                return result;
            }

            // Any other object, including a parameter of another T, is unequal.
            return result;
        }


    	public override int GetHashCode()
	    {
		    // A constant hash keeps equal objects hashing alike even though Equals uses a
		    // tolerance and also matches plain numbers; all instances share one bucket in hashed
		    // collections.
		    return 0;
	    }

        private void OnErrorTextChanged()
        {
            EventHandler eh = ErrorTextChanged;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private void OnValueChanged()
        {
            // Reading both item properties creates the items on first use, so each change keeps
            // both snapshots in step with Value.
            EditBoxItem.Refresh();
            ComboBoxItem.Refresh();

            // When the bridge turns notifications off, the items are still refreshed but neither
            // the element nor ValueChanged listeners hear of the change; the element is told
            // before the event fires.
            if (Element.Bridge.NotifyParameterValueChanged)
            {
                Element.NotifyParameterChanged(this);

                EventHandler eh = ValueChanged;
                if (eh != null)
                {
                    eh(this, EventArgs.Empty);
                }
            }
        }

        private void OnTransactionEnded(object sender, BExtensionTransactionEndedEventArgs e)
        {
            // e.Cancelled decides between restoring the recorded undo values and committing the
            // transaction's writes.
            if (e.Cancelled)
            {
                // With no undo value recorded, a cancel restores nothing and sends no change
                // notification.
                if (this._UndoValueSet || this._UndoTextValueSet)
                {
                    if (this._UndoValueSet)
                    {
                        // Restores the value recorded by the first write in the transaction; a
                        // recorded null restores the unset state, so HasValue goes back to false.
                        this._Value = this._UndoValue;
                    }

                    if (this._UndoTextValueSet)
                    {
                        this._TextValue = this._UndoTextValue;
                    }

                    // The element is notified directly and OnValueChanged is not called, so the
                    // edit and combo items keep their snapshots and ValueChanged does not fire for
                    // the restore.
                    this.Element.NotifyParameterChanged(this);

                    // Clearing the undo state lets the next transaction record a fresh starting
                    // value.
                    this._UndoValue = null;
                    this._UndoValueSet = false;
                    this._UndoTextValue = null;
                    this._UndoTextValueSet = false;
                }
            }
            else
            {
                // On commit the undo values are dropped so the next transaction records its own
                // starting point, and the TextValue setter no longer treats a further write as a
                // second attempt.
                this._UndoValue = null;
                this._UndoValueSet = false;
                this._UndoTextValue = null;
                this._UndoTextValueSet = false;

                EventHandler eh = TransactionEnded;
                if (eh != null)
                {
                    eh(this, EventArgs.Empty);
                }
            }

            // The handler detaches itself after the end of a transaction; writes in a later
            // transaction attach it again.
            Extension.Transaction.Ended -= this.OnTransactionEnded;
        }

        private void OnReadOnlyChanged()
        {
            if (ReadOnlyChanged != null)
            {
                ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        private void OnVisibleChanged()
        {
            EventHandler eh = VisibleChanged;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        public double Round(object value)
        {
            // Fallback for null, non-convertible objects and parameters of another T is the
            // comparer's rounding of 0.0.
            double result = BParameter<T>.Comparer.Round(0.0);

            if (value is BParameter<T>)
            {
                BParameter<T> parameter = (BParameter<T>)value;

                // Rounds the other parameter's Value, which is its default when unset.
                result = BParameter<T>.Comparer.Round(parameter.Value);

                return result;
            }

            IConvertible c = value as IConvertible;

            if (c != null && !(value is IBParameter))
            {
                result = BParameter<T>.Comparer.Round(c.ToDouble(null));
                return result;
            }

            return result;
        }


        #region Event Handlers

        private void SetEditBoxCore(BEditBox value)
        {
            // The Validating handler moves from the old box to the new one, so a detached box no
            // longer writes back into this parameter.
            if (this.EditBox != null)
            {
                this.EditBox.Validating -= this.OnEditBoxValidating;
            }

            this._EditBox = value;

            if (this.EditBox != null)
            {
                this.EditBox.Validating += this.OnEditBoxValidating;

                // Seeds the box's stored value with the current model value when attaching;
                // assigning null only detaches.
                this.Extension.DFM.SetDataBase(this.EditBox, this.Value);
            }
        }

        private void OnEditBoxValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reads the entered value from the DFM store and routes it through the Value setter,
            // so it gets the transaction, undo and validation handling.
            double databaseValue = this.Extension.DFM.GetDataBase(this.EditBox);

            this.Value = databaseValue;

            // If the parameter does not hold the entered value within tolerance after the
            // assignment, Cancel keeps Windows Forms focus on the box and an error text is set.
            if (!BParameter<T>.Comparer.Equals(this.Value, databaseValue))
            {
                e.Cancel = true;
                this.ErrorText = "Pobrać errory z mostu i wywietlić";
            }
        }
        #endregion

        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Builds a debug line such as Group/Bridge/Name/Sym : (Text) = 1.5 (formatted value),
            // with bracketed placeholders for missing identifiers; Text and the formatted value
            // get no placeholder.
            stringBuilder.Append(string.IsNullOrEmpty(GroupText) ? "[NO GROUP TEXT]" : GroupText);
            stringBuilder.Append("/");
            stringBuilder.Append(string.IsNullOrEmpty(BridgeName) ? "[NO BRIDGE NAME]" : BridgeName);
            stringBuilder.Append("/");
            stringBuilder.Append(string.IsNullOrEmpty(Name) ? "[NO NAME]" : Name);
            stringBuilder.Append("/");
            stringBuilder.Append(string.IsNullOrEmpty(Symbol) ? "[NO SYMBOL]" : Symbol);
            stringBuilder.Append(" : (" + Text + ")");
            stringBuilder.Append(" = ");
            stringBuilder.Append(Value);
            stringBuilder.Append(" (" + DisplayFormattedValue + ")");
            return stringBuilder.ToString();
        }

        #region Events

        public event System.EventHandler ErrorTextChanged;
        public event System.EventHandler ValueChanged;
        public event System.EventHandler TransactionEnded;
        public event System.EventHandler VisibleChanged;
        public event EventHandler ReadOnlyChanged;

        #endregion

        #region IBExtensionChildObject Members
        IBExtensionObject IBExtensionChildObject.ExtensionParentObject
        {
            // The owning element is the parent in the extension object tree.
            get { return Element; }
        }
        #endregion

        #region IBParameterXmlSerializable Members
        string IBParameterXmlSerializable.BridgeName
        {
            // These serializable members read and write the backing fields directly; the Text
            // getter here returns the raw _Text without the Name or BridgeName fallback that the
            // public Text adds.
            get { return _BridgeName; }
            set { _BridgeName = value; }
        }

        string IBParameterXmlSerializable.Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        bool IBParameterXmlSerializable.Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        string IBParameterXmlSerializable.Symbol
        {
            get { return _Symbol; }
            set { _Symbol = value; }
        }
        #endregion

        #region IBParameter Members
        /// <summary>
        /// Lets code holding an edit or combo item reach the parameter it mirrors.
        /// </summary>
        protected interface IBParameterItem
        {
            BParameter<T> Parameter { get; }
        }

        public ReadOnlyCollection<string> ErrorTexts
        {
            get
            {
                if (this._ErrorTexts == null)
                {
                    // The read-only view is created on first access and reused afterwards.
                    this._ErrorTexts = _ErrorTextsCore.AsReadOnly();
                }

                return this._ErrorTexts;
            }
        }
        
        public string BridgeName
        {
            get
            {
                return this._BridgeName;
            }

            set
            {
                if (this._BridgeName != value)
                {
                    this._BridgeName = value;
                }
            }
        }
        
        public double DefaultValue
        {
            get
            {
                // An unset default reads as ValuePropertyDefaultValue, 0.0, which the Value getter
                // then returns for a parameter that has no value.
                if (!this._DefaultValue.HasValue)
                {
                    return ValuePropertyDefaultValue;
                }

                return this._DefaultValue.Value;
            }
        }

        /// <summary>
        /// Właściwość bezpośrednio nie służąca do edycji parametru
        /// W oparciu o podany tekst ustawiany jest atrybut Value odpowiedniego typu
        /// </summary>
        public IBComboBoxItem ComboBoxItem
        {
            get
            {
                // Created on first use; its base constructor already takes a snapshot of the
                // current Value.
                if (_ComboBoxItem == null)
                {
                    _ComboBoxItem = new BParameterComboBoxItem(this);
                }

                return _ComboBoxItem;
            }
            set
            {
               // Only items whose value BEx.IsDouble accepts are used: the number goes through the
               // Value setter and the existing item then reselects the list entry matching the new
               // Value. A null or non-numeric item is ignored, and the stored item object is not
               // replaced by the assigned one.
               if (value != null  && BEx.IsDouble(value.Value))
               {
                    Value = BEx.AsDouble(value.Value);

                    if (_ComboBoxItem != null)
                    {
                        _ComboBoxItem.Set(Value);
                    }
               }
            }
        }

        public IBEditBoxItem EditBoxItem
        {
            get
            {
                if (_EditBoxItem == null)
                {
                    _EditBoxItem = new BParameterEditBoxItem(this);
                }

                return _EditBoxItem;
            }
            set
            {
                // As with ComboBoxItem, the given item only supplies a number for Value; the
                // stored item object stays the same.
                if (value != null && BEx.IsDouble(value.Value))
                {
                    Value = BEx.AsDouble(value.Value);
                }
            }
        }

        public BEditBox EditBox
        {
            get
            {
                return this._EditBox;
            }
            set
            {
                // Goes through SetEditBoxCore so the Validating handler and the stored value
                // follow the box.
                this.SetEditBoxCore(value);
            }
        }

        public BElement Element
        {
            get
            {
                return _Element;
            }
        }

        public EUnitType EnumUnits
        {
            get
            {
                // Cached on first read from GetEnumUnits; the result depends only on T.
                if (this._EnumUnits == null)
                {
                    this._EnumUnits = BParameter<T>.GetEnumUnits();
                }

                return this._EnumUnits.Value;
            }
        }

        public string ErrorText
        {
            get
            {
                return this._ErrorText;
            }

            private set
            {
                // ErrorTextChanged fires only when the text actually changes, so rebuilding the
                // same joined errors stays silent.
                if (this._ErrorText != value)
                {
                    this._ErrorText = value;
                    this.OnErrorTextChanged();
                }
            }
        }

        public BExtension Extension
        {
            get
            {
                return this.Element.Extension;
            }
        }

        /// <summary>
        /// Reports whether a value was assigned; Value still reads a number through DefaultValue
        /// when this is false.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return _Value.HasValue;
            }
        }

        /// <summary>
        /// Typ jednostek parametru utworzony na podstawie typu T
        /// </summary>
        public BType<IBUnit> UnitType
        {
            get
            {
                // Built lazily from typeof(T) and cached; it is the unit type passed to the
                // units-bridge conversions in this class.
                if (this._UnitType == null)
                {
                    this._UnitType = new BType<IBUnit>(typeof(T));
                }

                return this._UnitType;
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                }
            }
        }

        public virtual void ResetUndoValue()
        {
            // Drops only the numeric undo value; the text undo value and any attached transaction
            // handler stay as they are.
            this._UndoValue = null;
            this._UndoValueSet = false;
        }

        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                _ReadOnly = value;
            }
        }

        public virtual bool Mass
        {
            get
            {
                return _Mass;
            }
            set
            {
                _Mass = value;
            }
        }
        
        public virtual bool CrossSection
        {
            get
            {
                return _CrossSection;
            }
            set
            {
                _CrossSection = value;
            }
        }
        
        public virtual bool RevitXml
        {
            get
            {
                return _RevitXml;
            }
            set
            {
                _RevitXml = value;
            }
        }

        /// <summary>
        /// Stored as given; it is separate from the DataSource held by the combo-box item.
        /// </summary>
        public virtual System.Collections.IList DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }

        public virtual int SelectedIndex
        {
            get
            {
                return _SelectedIndex;
            }
            set
            {
                _SelectedIndex = value;
            }
        }
        public string Symbol
        {
            get
            {
                return this._Symbol;
            }

            set
            {
                if (this._Symbol != value)
                {
                    this._Symbol = value;
                }
            }
        }

        /// <summary>
        /// Wartość tekstowa parametru
        /// UnitType powinno wynosić Text
        /// </summary>
        public virtual string TextValue
        {
            get
            {
                // Text-unit parameters return their own string; any other unit returns Value
                // formatted by the units bridge.
                if (this.UnitType.Equals(BUnitType.Text))
                {
                    return this._TextValue;
                }

                return this.Extension.UnitsBridge.Format(this.Value, this.UnitType);
            }

            set
            {
                // Writes to parameters whose unit type is not Text are ignored and start no
                // transaction.
                if (this.UnitType.Equals(BUnitType.Text))
                {
                    Extension.Transaction.Start(this);
                    bool cancelled = false;

                    // Only the first text write in a transaction is accepted: it records the undo
                    // text and hooks OnTransactionEnded, and a later write before the transaction
                    // ends goes to the BException helper for a second attempt.
                    if (!this._UndoTextValueSet)
                    {
                        this._UndoTextValue = this._TextValue;
                        this._UndoTextValueSet = true;

                        Extension.Transaction.Ended += this.OnTransactionEnded;

                        // null and empty count as the same text: changing null to "" stores
                        // nothing and raises nothing, while changing "a" to "" is a change.
                        if ((this._TextValue != value) && (!string.IsNullOrEmpty(value) || !string.IsNullOrEmpty(this._TextValue)))
                        {
                            // The new text is stored before validation, so a rejected text stays
                            // stored; the undo text recorded above is what restores it when the
                            // transaction ends cancelled.
                            this._TextValue = value;

                            if (this.UserTextValidation(value, null))
                            {
                                this.OnValueChanged();
                            }
                            else
                            {
                                cancelled = true;
                            }
                        }
                    }
                    else
                    {
                        BException.ThrowInvalidOperationExceptionSecondAttemptToSetParameterValueInOneTransaction(this.Element.Name, this.BridgeName, this.Extension.Transaction.Log.ToString());
                    }

                    // End receives cancelled true only when validation rejected the text.
                    Extension.Transaction.End(this, cancelled);
                }
            }
        }

        public string Text
        {
            get
            {
                // Fallbacks when no text is set: Name plus "!" (Width gives Width!), otherwise
                // BridgeName plus "!!"; with neither, the stored null or empty text is returned.
                if (string.IsNullOrEmpty(this._Text))
                {
                    if (!(string.IsNullOrEmpty(Name)))
                    {
                    return  this.Name + "!";
                }

                    if (!(string.IsNullOrEmpty(BridgeName)))
                    {
                        return BridgeName + "!!";
                    }
                }

                return this._Text;
            }

            set
            {
                if (this._Text != value)
                {
                    this._Text = value;
                }
            }
        }

        /// <summary>
        /// Tekst wartości parametru do wyświetlania
        /// </summary>
        public string DisplayFormattedValue
        {
            get
            {
                // Formats the current Value, or its default when unset, through the static
                // DisplayFormatValue.
                return BParameter<T>.DisplayFormatValue(Extension, Value);
            }
        }

        public string ToolTipText
        {
            get
            {
                return this._ToolTipText;
            }
            set
            {
                this._ToolTipText = value;
            }
        }

        public UserValidation UserValidation
        {
            get
            {
                // Until a numeric validation list exists, the shared BEmpty.UserValidation is
                // returned without being cached; once the list exists, a delegate to
                // UserValidationCore is created and kept.
                if (this._UserValidation == null)
                {
                    if (this._ValidationFunctions != null)
                    {
                        this._UserValidation = new UserValidation(this.UserValidationCore);
                    }
                    else
                    {
                        return BEmpty.UserValidation;
                    }
                }

                return this._UserValidation;
            }

        }

        public UserTextValidation UserTextValidation
        {
            get
            {
                // Same lazy switch as UserValidation, keyed on the text validation list.
                if (this._UserTextValidation == null)
                {
                    if (this._TextValidationFunctions != null)
                    {
                        this._UserTextValidation = new UserTextValidation(this.UserTextValidationCore);
                    }
                    else
                    {
                        return BEmpty.UserTextValidation;
                    }
                }

                return this._UserTextValidation;
            }

        }

        private List<Func<IBParameter, double, bool>> ValidationFunctions
        {
            get
            {
                // Allocated on first access, including access from the clear and remove methods.
                if (this._ValidationFunctions == null)
                {
                    this._ValidationFunctions = new List<Func<IBParameter, double, bool>>();
                }

                return this._ValidationFunctions;
            }
        }

        private List<Func<IBParameter, string, bool>> TextValidationFunctions
        {
            get
            {
                if (this._TextValidationFunctions == null)
                {
                    this._TextValidationFunctions = new List<Func<IBParameter, string, bool>>();
                }

                return this._TextValidationFunctions;
            }
        }

        /// <summary>
        /// wartość w modelowych jednostkach miary.
        /// </summary>
        public double Value
        {
            get
            {
                // An unset value reads as DefaultValue, which is itself 0.0 when no default was
                // given.
                if (!_Value.HasValue)
                {
                    return DefaultValue;
                }

                return _Value.Value;
            }
            set
            {
                // NaN is still stored; in debug mode a message box also shows the transaction log.
                if (double.IsNaN(value) && Extension.ExtensionSettings.Debug)
                {
                    MessageBox.Show("NaN" + Environment.NewLine + Extension.Transaction.Log.ToString());
                }

                // Writes within the comparer tolerance of the current set value are skipped
                // through Equals(object); the first write to an unset parameter always proceeds,
                // even if it equals the default.
                if (!_Value.HasValue || !Equals(value))
                {
                    Extension.Transaction.Start(this);
                    bool cancelled = false;

                    // The log receives the new value and the old one, with NaN standing for an
                    // unset old value.
                    Extension.Transaction.AppendLog(this, value, _Value.HasValue ? _Value.Value : double.NaN);

                    // Only the first assignment in a transaction records the undo value, so a
                    // cancel restores the state from before the transaction, not the one before
                    // the last edit. A null _Value is stored as null, and a cancel restores it as
                    // an unset value.
                    if (!_UndoValueSet)
                    {
                        _UndoValue = _Value;
                        _UndoValueSet = true;
                    }

                    // Subscribed on each accepted write; OnTransactionEnded detaches itself after
                    // handling the end.
                    Extension.Transaction.Ended += this.OnTransactionEnded;

                    // The new value is stored before validation, so listeners see it, and a
                    // rejected value stays stored until the recorded undo value restores it when
                    // the transaction ends cancelled.
                    _Value = value;

                    // Validators take display units; UserValidationCore converts the value back to
                    // model units before the functions check it.
                    double displayValue = Extension.UnitsBridge.AsDisplay(value, this.UnitType);

                    // While the element is initializing, validation is skipped and OnValueChanged
                    // always runs; otherwise a failed validation sends no notification and ends
                    // the transaction as cancelled.
                    if (Element.Initializing || UserValidation(displayValue, null))
                    {
                        OnValueChanged();
                    }
                    else
                    {
                        cancelled = true;
                    }

                    Extension.Transaction.End(this, cancelled);
                }
            }
        }

        public bool Visible
        {
            get
            {
                return this._Visible;
            }

            set
            {
                this._Visible = value;
            }
        }

        public BParameterEditType EditType
        {
            get
            {
                return this._EditType;
            }
        }

        public string GroupName
        {
            get
            {
                return this._GroupName;
            }

            set
            {
                // Each set asks the bridge for the group text again, with the new name already
                // stored so the lookup sees it.
                this._GroupName = value;
                this._GroupText = this.Element.Bridge.GetParameterGroupText(this);
            }
        }


        public string GroupText
        {
            get
            {
                return this._GroupText;
            }
        }

            public Autodesk.REX.Framework.REXApplication ThisApplication
            {
                get
                {
                    // Forwards to the owning element, like ThisContext and ThisExtension below.
                    return Element.ThisApplication;
                }
            }

            public Autodesk.REX.Framework.REXContext ThisContext
            {
                get
                {
                    return Element.ThisContext;
                }
            }

            public Autodesk.REX.Framework.REXExtension ThisExtension
            {
                get
                {
                    return Element.ThisExtension;
                }
            }

        #endregion

        /// <summary>
        /// Standardowe funkcje walidujące parametr
        /// </summary>
        public abstract class Validations
        {
            protected Validations()
            {
            }

            /// <summary>
            /// Funkcja sprawdzająca czy długość nie przekracza wartości maksymalnej
            /// </summary>
            public static Func<IBParameter, double, bool> MaxLengthValue(BParameter<T> parameter)
            {
                // Each factory returns a closure over the given parameter: the check runs on the
                // model-unit value that UserValidationCore passes, and a failure adds a resource
                // error text to that parameter before returning false.
                return (IBParameter p, double value) =>
                {
                    // A value equal to the limit passes; only values above
                    // BConsts.LENGTH_MAX_VALUE_METERS fail.
                    bool result = value <= BConsts.LENGTH_MAX_VALUE_METERS;

                    if (!result)
                    {
                        parameter.AddErrorText(REX.Bridges.Common.Resources.Strings.Bridge.BParameter_ValidationError_MaxLenghtExceeded);
                    }

                    return result;
                };
            }

            /// <summary>
            /// Funkcja sprawdzająca minimalną liczbę elementów
            /// </summary>
            public static Func<IBParameter, double, bool> MinNElementsValue(BParameter<T> parameter)
            {
                return (IBParameter p, double value) =>
                {
                    // Inclusive lower bound: a value equal to BConsts.MIN_NELEMENTS passes.
                    bool result = value >= BConsts.MIN_NELEMENTS;

                    if (!result)
                    {
                        parameter.AddErrorText(REX.Bridges.Common.Resources.Strings.Bridge.BParameter_ValidationError_TooLittleElements);
                    }

                    return result;
                };
            }

            /// <summary>
            /// Funkcja sprawdzająca czy wartość jest dodatnia
            /// </summary>
            public static Func<IBParameter, double, bool> Positive(BParameter<T> parameter)
            {
                return (IBParameter p, double value) =>
                {
                    // Zero fails here, unlike NonNegative.
                    bool result = value > 0.0;

                    if (!result)
                    {
                        parameter.AddErrorText(REX.Bridges.Common.Resources.Strings.Bridge.BParameter_ValidationError_PositiveValue);
                    }

                    return result;
                };
            }

            /// <summary>
            /// Funkcja sprawdzająca czy wartość jest nieujemna
            /// </summary>
            public static Func<IBParameter, double, bool> NonNegative(BParameter<T> parameter)
            {
                return (IBParameter p, double value) =>
                {
                    // Zero passes; any negative value fails.
                    bool result = value >= 0.0;

                    if (!result)
                    {
                        parameter.AddErrorText(REX.Bridges.Common.Resources.Strings.Bridge.BParameter_ValidationError_NonNegativeValue);
                    }

                    return result;
                };
            }
        }

        /// <summary>
        /// Element listy rozwijanej reprezentujący parametr
        /// </summary>
        protected class BParameterComboBoxItem : BParameterEditBoxItem, IBComboBoxItem, IBEditBoxItem
        {
            /// <summary>
            /// Źródło danych listy
            /// </summary>
            private object _DataSource;

            /// <summary>
            /// Indeks wybranego elementu
            /// </summary>
            private int _SelectedIndex;

            /// <summary>
            /// The base constructor calls the overridden Refresh before this item has a data
            /// source, so the initial Set finds nothing to search and SelectedIndex stays 0.
            /// </summary>
            public BParameterComboBoxItem(BParameter<T> parameter)
                : base(parameter)
            {
            }

            public virtual void Preset(object dataSource, int selectedIndex)
            {
                // Refresh runs against the old data source first; the given data source and index
                // are then stored as they are, so the supplied index wins over any match for the
                // current value.
                this.Refresh();
                this._DataSource = dataSource;
                this._SelectedIndex = selectedIndex;
            }

            /// <summary>
            /// Metoda ustawia indeks elementu listy równego podanej wartości
            /// </summary>
            /// <param name="value">Wartość</param>
            public virtual void Set(object value)
            {
                // A null or non-enumerable data source leaves SelectedIndex unchanged.
                System.Collections.IEnumerable items = this.DataSource as System.Collections.IEnumerable;

                if (items != null)
                {
                    int foundIndex = -1;
                    int index = -1;

                    foreach (object item in items)
                    {
                        index++;

                        // Uses the value's own Equals: a boxed double matches only a double item
                        // of the same value, so an int 3 in the list does not match 3.0. The first
                        // match wins; with no match SelectedIndex becomes -1.
                        if (value.Equals(item))
                        {
                            foundIndex = index;
                            break;
                        }
                    }

                    this.SelectedIndex = foundIndex;
                }
            }

            public override void Refresh()
            {
                // Takes a fresh snapshot of the parameter value, then reselects the list entry
                // equal to that snapshot.
                base.Refresh();
                this.Set(this.Value);
            }

            public object DataSource
            {
                get
                {
                    return this._DataSource;
                }
                set
                {
                    this._DataSource = value;
                }
            }

            public int SelectedIndex
            {
                get
                {
                    return this._SelectedIndex;
                }
                set
                {
                    this._SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Element pola edycji reprezentujący parametr
        /// </summary>
        protected class BParameterEditBoxItem : IBEditBoxItem, IBParameterItem
        {
            /// <summary>
            /// Parametr reprezentowany przez element
            /// </summary>
            private BParameter<T> _ParameterCore;

            /// <summary>
            /// Wartość elementu
            /// </summary>
            private double _Value;

            public BParameterEditBoxItem(BParameter<T> parameter)
            {
                this._ParameterCore = parameter;
                this.Refresh();
            }

            public virtual void Refresh()
            {
                // Copies the parameter's Value, or its default when unset; the item does not
                // follow later changes until Refresh runs again, which OnValueChanged does.
                this._Value = this.ParameterCore.Value;
            }

            public override string ToString()
            {
                // Lists the element, name, the parameter's live value and the item's snapshot; the
                // two values differ while a refresh is pending.
                return string.Concat(this.ParameterCore.Element, " ", this.ParameterCore.Name, " ", this.ParameterCore.Value, " ", this.Value);
            }

            public event EventHandler ErrorTextChanged
            {
                add
                {
                    // Subscriptions are forwarded to the parameter, so item listeners hear the
                    // parameter's error text changes.
                    this.ParameterCore.ErrorTextChanged += value;
                }
                remove
                {
                    this.ParameterCore.ErrorTextChanged -= value;
                }
            }

            public string ErrorText
            {
                get
                {
                    return this.ParameterCore.ErrorText;
                }
            }

            protected BParameter<T> ParameterCore
            {
                get
                {
                    return this._ParameterCore;
                }
                set
                {
                    this._ParameterCore = value;
                }
            }

            public object Value
            {
                get
                {
                    return this._Value;
                }
                set
                {
                    // Only values that BEx.IsDouble accepts change the snapshot; this does not
                    // write back to the parameter, which happens through the parameter's
                    // EditBoxItem or ComboBoxItem setter.
                    if (BEx.IsDouble(value))
                    {
                        this._Value = BEx.AsDouble(value);
                    }
                }
            }

            public UserValidation UserValidation
            {
                get
                {
                    // Exposes the parameter's current validation delegate, which is the BEmpty
                    // placeholder while no numeric validation list exists.
                    return this.ParameterCore.UserValidation;
                }
            }

            BParameter<T> IBParameterItem.Parameter
            {
                get
                {
                    return this.ParameterCore;
                }
            }
        }
    }
}
