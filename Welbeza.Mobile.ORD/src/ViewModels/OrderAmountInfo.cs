/*
 * Holds one row of goods quantity: a string key, a numeric goods id with its code and name, the
 * agreed and realized quantities, and the string id of the order the row belongs to. Each property
 * setter stores the value and raises a change notification through the DomainObject base, but only
 * when the new value differs from the stored one, so assigning the same value again does nothing.
 * The constructor fills every property with an empty string or zero.
 */
using System;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.ORD.ViewModels
{
    /// <summary>
    /// Информация о количестве товара.
    /// </summary>
    [Serializable]
    public class OrderAmountInfo : DomainObject {

        /// <summary>
        /// Первичный ключ.
        /// </summary>
        [PrimaryKey]
        public string PkAmountId {
            get {
                return pkAmountId;
            }
            set {
                // Strings compare by value here, so assigning an equal string does not raise
                // anything. Assigning null over "" does count as a change and raises the
                // notification.
                if (pkAmountId != value) {
                    pkAmountId = value;
                    RaisePropertyChanged("PkAmountId");
                }
            }
        }
        private string pkAmountId;

        /// <summary>
        /// Идентификатор товара.
        /// </summary>
        public int UnitId {
            get {
                return unitId;
            }
            set {
                if (unitId != value) {
                    unitId = value;
                    RaisePropertyChanged("UnitId");
                }
            }
        }
        private int unitId;

        /// <summary>
        /// Согласованное количество.
        /// </summary>
        public double AgreedAmount {
            get {
                return agreedAmount;
            }
            set {
                // A NaN compares unequal to every value, itself included, so assigning double.NaN
                // passes this check and raises the notification on every assignment.
                if (agreedAmount != value) {
                    agreedAmount = value;
                    RaisePropertyChanged("AgreedAmount");
                }
            }
        }
        private double agreedAmount;

        /// <summary>
        /// Количество реализовано.
        /// </summary>
        public double RealizedAmount {
            get {
                return realizedAmount;
            }
            set {
                if (realizedAmount != value) {
                    realizedAmount = value;
                    RaisePropertyChanged("RealizedAmount");
                }
            }
        }
        private double realizedAmount;

        /// <summary>
        /// Код товара.
        /// </summary>
        public string UnitCode {
            get {
                return unitCode;
            }
            set {
                if (unitCode != value) {
                    unitCode = value;
                    RaisePropertyChanged("UnitCode");
                }
            }
        }
        private string unitCode;

        /// <summary>
        /// Наименование товара.
        /// </summary>
        public string UnitName {
            get {
                return unitName;
            }
            set {
                if (unitName != value) {
                    unitName = value;
                    RaisePropertyChanged("UnitName");
                }
            }
        }
        private string unitName;

        /// <summary>
        /// Идентификатор заказа.
        /// </summary>
        public string IdOrder {
            get {
                return idOrder;
            }
            // This order id is a string, while OrderInfo.IdOrder is an int, so matching a row to
            // its order needs a conversion on one side.
            set {
                if (idOrder != value) {
                    idOrder = value;
                    RaisePropertyChanged("IdOrder");
                }
            }
        }
        private string idOrder;


        /// <summary>
        /// The constructor assigns through the setters. The string properties start as null and
        /// change to "", so each of them raises a notification. The numeric properties already hold
        /// 0, so their setters stay silent.
        /// </summary>
        public OrderAmountInfo() {
            PkAmountId = "";
            UnitId = 0;
            AgreedAmount = 0;
            RealizedAmount = 0;
            UnitCode = "";
            UnitName = "";
            IdOrder = "";
        }
    }
}
