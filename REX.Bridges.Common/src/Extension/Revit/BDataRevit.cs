using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.Serialization;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Extension.Revit {
	/// <summary>
	/// Класс, через который осуществляется доступ к дополнительной информации о сооружении и об элементах сооружения. Информация может хранится 
	/// в перехватнике и в семействе, описывающем элемент сооружения.
	/// </summary>
	public class BDataRevit : BExtensionObject, IBData {
		#region Private
		private FamilyInstance _Road; // Семейство, описывающее сооружение (без учета пары типоразмера и семейства)
		private Element _Host; // Перехватчик
		private ISerializable _Other; // Информация, помещаемая в перехватчик

		private BDataSerializationType _DataSerializationTypeCore = BDataSerializationType.Other; // Текущий тип вызванной сериализации
		#endregion


		#region Initial
		/// <summary>
		/// Создание новых данных
		/// </summary>
		/// <param name="extension">Обертка вокруг объекта, который требуется расширить</param>
		public BDataRevit(BExtension extension)
			: base(extension) {
		}
		#endregion

		#region Public

		#region Serialize
		/// <summary>
		/// Сериализация данных
		/// </summary>
		/// <param name="dataSerializationType">Тип сериализуемых данных</param>
		/// <returns>Признак, того, что данные успешно сериализовались (true) или нет (false)</returns>
		public virtual bool Serialize(BDataSerializationType dataSerializationType) {
			// Save results are combined with AND: one failed target makes the whole call return
			// false, but later targets are still written.
			bool myReturn = true;

			BDataSerializationType bDataSerializationTypeLast = DataSerializationType;
			// The requested type is set as the current serialization type for the whole call, so
			// the parameter code called below can read it through DataSerializationType. The
			// previous value is restored before the final modify step.
			DataSerializationTypeCore = dataSerializationType;

			// Сохранение в файл
			if (dataSerializationType.Contains(BDataSerializationTypes.File)) {
				// An empty FilePath calls the overload taking true instead of a path. The same
				// happens on load.
				if (string.IsNullOrEmpty(Extension.Data.FilePath)) {
					myReturn &= Extension.System.SaveToFile(true);
				} else {
					myReturn &= Extension.System.SaveToFile(Extension.Data.FilePath);
				}
			}

			// Сериализация информации о сооружении в семейство сооружения
			if (dataSerializationType.Contains(BDataSerializationTypes.RoadHost)) {
				bool isSerializedRoadHosted = false;

				bool isTryAgain = true;
				// Up to three attempts; only an OutOfMemoryException triggers a retry. Each retry
				// first clears more of the road's topology information (false on the second pass,
				// true on the third) so that less data is written. After the third failed attempt
				// the loop ends and the RoadHost part counts as failed.
				for (int tryAgain = 0; tryAgain < 3; ++tryAgain) {
					if (!isTryAgain) { break; }
					if (tryAgain == 1) { Extension.Data.Road.ClearTopologyInformation(false); }
					else if (tryAgain == 2) { Extension.Data.Road.ClearTopologyInformation(true); }
					try {
						isSerializedRoadHosted |= Extension.Revit.Parameters.SaveToHost(Road);
						isTryAgain = false;
					} catch (System.OutOfMemoryException ex) { ex.GetType(); isTryAgain = true; }
				}

				// The result stays false when every attempt threw; any other exception from
				// SaveToHost leaves the method without restoring DataSerializationTypeCore.
				myReturn &= isSerializedRoadHosted;
			}

			// Сериализация информации о сооружении в семейства его элементов
			if (dataSerializationType.Contains(BDataSerializationTypes.BElementHosts)) {
				var familiyInstacesOfBeElements = BEx.GetAll(Extension.Bridge.GetElements()).GetFamilyInstances();
				foreach (FamilyInstance familiyInstaceOfBeElements in familiyInstacesOfBeElements) {
					myReturn &= Extension.Revit.Parameters.SaveToHost(familiyInstaceOfBeElements);
				}
			}

			// Сериализация других информаций в перехватник
			if (dataSerializationType.Contains(BDataSerializationTypes.BDataOther)) {
				myReturn &= Extension.Revit.Parameters.SaveToHost(Host);
			}

			// The previous type has to be restored here, before SerializeForModify, because
			// SerializeOther and ClearSerialization nest calls and expect the outer type back.
			DataSerializationTypeCore = bDataSerializationTypeLast;

			// Если выполнена сериализация во всем сооружении и этот статус не является следствием освобождения информации, то актуализация перехватываемых параметров.
			if (dataSerializationType == BDataSerializationType.RoadAndBridge && !Extension.IsClearing) {
				myReturn &= Extension.Data.SerializeForModify(Road);
			}

			return myReturn;
		}
		#endregion

		#region Deserialize
		/// <summary>
		/// Десериализация данных
		/// </summary>
		/// <param name="dataSerializationType">Тип данных, которые требуется десериализовать</param>
		/// <returns>Признак, того, что данные успешно десериализовались (true) либо нет (false)</returns>
		public virtual bool Deserialize(BDataSerializationType dataSerializationType) {
			// Load results are combined with OR: the call returns true if at least one source
			// loaded.
			bool myReturn = false;

			BDataSerializationType bDataSerializationTypeLast = DataSerializationType;
			DataSerializationTypeCore = dataSerializationType;

			// Загрузка из файла
			if (dataSerializationType.Contains(BDataSerializationTypes.File)) {
				if (string.IsNullOrEmpty(Extension.Data.FilePath)) {
					myReturn |= Extension.System.LoadFromFile(true);
				} else {
					myReturn |= Extension.System.LoadFromFile(Extension.Data.FilePath);
				}
			}

			// Загрузка информации из перехватника
			if (dataSerializationType.Contains(BDataSerializationTypes.BElementHosts)) {
				// The host is read first because it holds RoadHostId. Road is then resolved from
				// that id, so the RoadHost branch below can load from an element found here.
				myReturn |= Extension.Revit.Parameters.LoadFromHost(Host);

				int RoadHostIdInteger;
				// A missing, non-numeric, zero or negative id leaves Road unchanged, and so does
				// an id that does not resolve to a FamilyInstance.
				if (int.TryParse(Extension.Data.RoadHostId, out RoadHostIdInteger) && RoadHostIdInteger > 0) {
					ElementId RoadHostId = new ElementId(RoadHostIdInteger);
					FamilyInstance RoadHost = Extension.ExtensionRevit.Document.GetElement(RoadHostId) as FamilyInstance;
					if (RoadHost != null) { Road = RoadHost; }
				}
			}

			// Загрузка информации о сооружении
			if (dataSerializationType.Contains(BDataSerializationTypes.RoadHost) && Road != null) {
				myReturn |= Extension.Revit.Parameters.LoadFromHost(Road);
			}

			// Загрузка других информаций из перехватника
			if (dataSerializationType.Contains(BDataSerializationTypes.BDataOther) && Host != null) {
				myReturn |= Extension.Revit.Parameters.LoadFromHost(Host);
			}

			DataSerializationTypeCore = bDataSerializationTypeLast;

			return myReturn;
		}
		#endregion

		#region SerializeOther
		/// <summary>
		/// Выполнение сериализации дополнительной информации в перехватник
		/// </summary>
		/// <param name="host">Перехватник, в который требуется поместить дополнительную информацию</param>
		/// <returns>Признак, того, что информация успешно сериализовалась либо нет</returns>
		protected virtual bool SerializeOther(Element host) {
			// Host is swapped only for the duration of the call and then restored. An exception
			// from Serialize skips the restore.
			Element hostLast = Host;

			Host = host;
			bool myReturn = Serialize(BDataSerializationType.Other);
			Host = hostLast;

			return myReturn;
		}

		/// <summary>
		/// Выполнение сериализации указанной дополнительной информации в перехватник
		/// </summary>
		/// <param name="host">Перехватник, в который требуется поместить дополнительную информацию</param>
		/// <param name="other">Дополнительная информация, которую требуется поместить в перехватник</param>
		/// <returns>Признак, того, что информация успешно сериализовалась либо нет</returns>
		protected virtual bool SerializeOther(Element host, ISerializable other) {
			// The supplied object temporarily replaces Extension.Data.Other so that it is what
			// gets written. The caller's previous value is put back afterwards.
			ISerializable otherLast = Extension.Data.Other;
			Extension.Data.Other = other;

			Element hostLast = Host;
			Host = host;
			bool myReturn = Serialize(BDataSerializationType.Other);
			Host = hostLast;

			Extension.Data.Other = otherLast;

			return myReturn;
		}
		#endregion

		#region DeserializeOther
		/// <summary>
		/// Выполнение десериализации дополнительной информации из перехватника
		/// </summary>
		/// <param name="host">Перехватник, из которого требуется десериализовать дополнительную информацию</param>
		/// <returns>Признак, того, что информация успешно десериализовалась либо нет</returns>
		protected virtual bool DeserializeOther(Element host) {
			Element hostLast = Host;
			Host = host;
			bool myReturn = Deserialize(BDataSerializationType.Other);
			Host = hostLast;

			return myReturn;
		}

		/// <summary>
		/// Выполнение десериализации дополнительной информации из перехватника
		/// </summary>
		/// <param name="host">Перехватник, из которого требуется десериализовать дополнительную информацию</param>
		/// <param name="other">Дополнительная информация, которую нужно десериализовать из перехватника</param>
		/// <returns>Признак, того, что информация успешно десериализовалась либо нет</returns>
		protected virtual bool DeserializeOther(Element host, out ISerializable other) {
			// The loaded value is taken out of Extension.Data.Other and returned through the out
			// parameter, and the previous Other is restored. The loaded data therefore does not
			// replace the current state.
			ISerializable otherLast = Extension.Data.Other;
			Element hostLast = Host;
			Host = host;
			bool myReturn = Deserialize(BDataSerializationType.Other);
			Host = hostLast;

			other = Extension.Data.Other;
			Extension.Data.Other = otherLast;

			return myReturn;
		}
		#endregion

		#region Delete
		/// <summary>
		/// Удаление проекта в рамках документа Revit
		/// </summary>
		public virtual void DeleteBridge() {
			System.Collections.Generic.ICollection<ElementId> myObjectForDelete = new System.Collections.Generic.List<ElementId>();

			foreach (var famanyInstanceBeElement in BEx.GetNotNull(BEx.GetAll(Extension.Bridge.GetElements()).GetFamilyInstances())) {
				myObjectForDelete.Add(famanyInstanceBeElement.Id);
				// For conceptual mass families the type and the family are deleted as well as the
				// instance, so each component's family is removed with it.
				if (famanyInstanceBeElement.Symbol.Family.IsConceptualMassFamily) {
					myObjectForDelete.Add(famanyInstanceBeElement.Symbol.Id);
					myObjectForDelete.Add(famanyInstanceBeElement.Symbol.Family.Id);
				}
			}
			// All ids are deleted in one call. Road's stored data is cleared afterwards, but Road
			// itself is kept.
			Extension.ExtensionRevit.Document.Delete(myObjectForDelete);
			ClearSerialization(Road);
		}

		/// <summary>
		/// Удаление сооружений
		/// </summary>
		public virtual void DeleteRoad() {
			ICollection<ElementId> myObjectForDelete = new List<ElementId>();
			// The road instance, its type and its family are removed together. Road must be
			// non-null here, otherwise a NullReferenceException is thrown.
			myObjectForDelete.Add(Road.Id);
			myObjectForDelete.Add(Road.Symbol.Id);
			myObjectForDelete.Add(Road.Symbol.Family.Id);
			Extension.ExtensionRevit.Document.Delete(myObjectForDelete);
			_Road = null;
			// GetElementIds is called twice; the clear acts on the collection returned by the
			// second call.
			if (Extension.ExtensionRevit.UIDocument.Selection != null && Extension.ExtensionRevit.UIDocument.Selection.GetElementIds() != null) {
				Extension.ExtensionRevit.UIDocument.Selection.GetElementIds().Clear();
			}
		}

		/// <summary>
		/// Очистка серилизованных данных
		/// </summary>
		/// <param name="host">Элемент серилизации данных</param>
		/// <returns>Признак, того, что очистка произошла</returns>
		public virtual bool ClearSerialization(Element host) {
			// This returns true only if both removals succeed.
			bool myReturn = true;

			// Removal runs twice, first under BridgeElements and then under RoadAndBridge, so that
			// parameters tied to either type are removed from the host. The backing field is read
			// directly, and the original type is restored at the end.
			BDataSerializationType currentSerializationType = _DataSerializationTypeCore;

			DataSerializationTypeCore = BDataSerializationType.BridgeElements;
			myReturn &= Extension.Revit.Parameters.RemoveFromHost(host);

			DataSerializationTypeCore = BDataSerializationType.RoadAndBridge;
			myReturn &= Extension.Revit.Parameters.RemoveFromHost(host);

			DataSerializationTypeCore = currentSerializationType;

			return myReturn;
		}
		#endregion

		#endregion


		#region Interface

		#region IBData
		/// <summary>
		/// Семейство, описывающее сооружение (без учета пары типоразмера и семейства)
		/// </summary>
		public virtual FamilyInstance Road {
			get { return _Road; }
			set { _Road = value; }
		}

		/// <summary>
		/// Перехватчик
		/// </summary>
		public virtual Element Host {
			get { return _Host; }
			set { _Host = value; }
		}

		/// <summary>
		/// Информация, помещаемая в перехватчик
		/// </summary>
		public virtual ISerializable Other {
			get { return _Other; }
			set { _Other = value; }
		}

		/// <summary>
		/// Текстовый формат идентификтора семейства Revit, описывающего сооружение
		/// </summary>
		public virtual string RoadHostId {
			get {
				// This returns null when there is no road. Deserialize relies on TryParse failing
				// in that case.
				if (Road != null) { return Road.Id.IntegerValue.ToString(); }
				return null;
			}
		}

		/// <summary>
		/// Текущий тип вызванной сериализации
		/// </summary>
		protected virtual BDataSerializationType DataSerializationTypeCore {
			get { return _DataSerializationTypeCore; }
			set { _DataSerializationTypeCore = value; }
		}
		/// <summary>
		/// Текущий тип вызванной сериализации
		/// </summary>
		public virtual BDataSerializationType DataSerializationType {
			get { return DataSerializationTypeCore; }
		}
		#endregion

		#region IBDataAction
		/// <summary>
		/// Выполнение сериализации дополнительной информации в перехватник
		/// </summary>
		/// <param name="host">Перехватник, в который требуется поместить дополнительную информацию</param>
		/// <returns>Признак, того, что информация успешно сериализовалась либо нет</returns>
		bool IBData.SerializeOther(object host) {
			// Explicit interface entry points take object. They reject null and any non-Element
			// argument before dispatching to the typed virtual overloads.
			if (host == null) { BException.ThrowArgumentNullException(BException.ArgumentName.Host); }
			Element hostRevit = host as Element;
			if (hostRevit == null) { BException.ThrowInvalidCastException(BException.ArgumentName.Host, host.GetType(), typeof(Element)); }
			return SerializeOther(hostRevit);
		}
		/// <summary>
		/// Выполнение сериализации указанной дополнительной информации в перехватник
		/// </summary>
		/// <param name="host">Перехватник, в который требуется поместить дополнительную информацию</param>
		/// <param name="other">Дополнительная информация, которую требуется поместить в перехватник</param>
		/// <returns>Признак, того, что информация успешно сериализовалась либо нет</returns>
		bool IBData.SerializeOther(object host, ISerializable other) {
			if (host == null) { BException.ThrowArgumentNullException(BException.ArgumentName.Host); }
			Element hostRevit = host as Element;
			if (hostRevit == null) { BException.ThrowInvalidCastException(BException.ArgumentName.Host, host.GetType(), typeof(Element)); }
			return SerializeOther(hostRevit, other);
		}

		/// <summary>
		/// Выполнение десериализации дополнительной информации из перехватника
		/// </summary>
		/// <param name="host">Перехватник, из которого требуется десериализовать дополнительную информацию</param>
		/// <returns>Признак, того, что информация успешно десериализовалась либо нет</returns>
		bool IBData.DeserializeOther(object host) {
			if (host == null) { BException.ThrowArgumentNullException(BException.ArgumentName.Host); }
			Element hostRevit = host as Element;
			if (hostRevit == null) { BException.ThrowInvalidCastException(BException.ArgumentName.Host, host.GetType(), typeof(Element)); }
			return DeserializeOther(hostRevit);
		}
		/// <summary>
		/// Выполнение десериализации дополнительной информации из перехватника
		/// </summary>
		/// <param name="host">Перехватник, из которого требуется десериализовать дополнительную информацию</param>
		/// <param name="other">Дополнительная информация, которую нужно десериализовать из перехватника</param>
		/// <returns>Признак, того, что информация успешно десериализовалась либо нет</returns>
		bool IBData.DeserializeOther(object host, out ISerializable other) {
			if (host == null) { BException.ThrowArgumentNullException(BException.ArgumentName.Host); }
			Element hostRevit = host as Element;
			if (hostRevit == null) { BException.ThrowInvalidCastException(BException.ArgumentName.Host, host.GetType(), typeof(Element)); }
			return DeserializeOther(hostRevit, out other);
		}

		/// <summary>
		/// Очистка серилизованных данных
		/// </summary>
		/// <param name="host">Элемент серилизации данных</param>
		/// <returns>Признак, того, что очистка произошла</returns>
		bool IBData.ClearSerialization(object host) {
			if (host == null) { BException.ThrowArgumentNullException(BException.ArgumentName.Host); }
			Element hostRevit = host as Element;
			if (hostRevit == null) { BException.ThrowInvalidCastException(BException.ArgumentName.Host, host.GetType(), typeof(Element)); }
			return ClearSerialization(hostRevit);
		}
		#endregion

		#endregion
	}
}
