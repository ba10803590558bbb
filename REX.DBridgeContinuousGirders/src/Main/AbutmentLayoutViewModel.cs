using System;
using System.Linq;
using BrinoZa.Core;
using RoadDataModel.Common;

namespace REX.DBridgeContinuousGirders.Main
{
	public class AbutmentLayoutViewModel : PierLayoutViewModel, System.ComponentModel.IDataErrorInfo
	{
		// ========================================================
		// Поля
		// ========================================================
		/// <summary>
		/// Флаг, указывающий, использовать ли данный тип опор при моделировании
		/// </summary>
		private bool _use = true;

		// ========================================================
		// Свойства
		// ========================================================

		/// <summary>
		/// Флаг, указывающий, использовать ли данный тип опор при моделировании
		/// </summary>
		public bool Use
		{
			get { return _use; }

			set
			{
				// Parts are rebuilt or removed only on a real change, so assigning the same value
				// again never triggers UpdateParts or RemoveParts.
				if (value != _use)
				{
					_use = value;
					if (_use)
					{
						Parent.Parent.UpdateParts(this);
					}
					else
					{
						Parent.Parent.RemoveParts(this);
					}
				    OnPropertyChanged("Use");
				}
			}
		}

		/// <summary>
		/// Расстояние от начала пролётного строения до опоры
		/// </summary>
		public override double Station
		{
			get { return base.Station; }

			set
			{
				base.Station = value;
			    // Index 1 is the start abutment; any other index writes the end station.
			    if (Index == 1)
			    {
			        // The stored station is copied in internal units after the base setter
			        // converts the displayed value.
			        _parent.RoadPartInstance.StartAbutmentStation = StationInner;
			    }
			    else
			    {
			        _parent.RoadPartInstance.EndAbutmentStation = StationInner;
				}
			}
		}

		/// <summary>
		/// Расстояние от начала пролётного строения до опоры
		/// (хранит значение в единицах измерения Internal)
		/// </summary>
		public override double StationInner
		{
			get { return base.StationInner; }

			// The same start/end sync as Station, for callers that set internal units directly.
			internal set
			{
				base.StationInner = value;

				if (Index == 1)
				{
					_parent.RoadPartInstance.StartAbutmentStation = StationInner;
				}
				else
				{
					_parent.RoadPartInstance.EndAbutmentStation = StationInner;
				}
			}
		}

		//========================================================
		// Конструкторы
		//========================================================
		public AbutmentLayoutViewModel()
			: base()
		{

		}

		public AbutmentLayoutViewModel(BridgeLayoutViewModel parent, BentSection section, int index, string lengthUnit,
			string angleUnit)
			: base(parent, section, index, lengthUnit, angleUnit)
		{

		}

		//=========================================================
		// Методы
		//=========================================================
		protected override int GetIndex()
		{
			// The start abutment is always first; the end one comes after all piers, moved one
			// further along when the start abutment is in use.
			return Index == 1 ? 0 : Parent.Piers.Count + (Parent.Abutments.First().Use ? 1 : 0);
		}

		// ========================================================
		// Класс IDataErrorInfo
		// ========================================================

		/// <summary>
		///     Возвращает сообщение об ошибке, связанное с конкретным свойством
		///     viewmodel-класса. Применяется при работе с привязками.
		/// </summary>
		/// <param name="columnName">Имя свойства</param>
		/// <returns>Сообщение об ошибке / Пустая строка</returns>
		public new string this[string columnName]
		{
			get
			{
				// проверяем, нужена ли нам вообще проверка
				if (columnName == "Use")
				{
					// Use is a plain flag that always passes validation, so the base checks are
					// skipped for it.
					return null;
				}

				// более глубокая проверка
				return base[columnName];
			}
		}
	}
}
