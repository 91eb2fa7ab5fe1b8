/*
 * Describes one order within a stop: its keys and number, client and product text, kind, sort key,
 * change time, stop id and a refusal flag, plus a collection of OrderAmountInfo rows and one
 * selected row. It derives from Item and passes ItemType.OrderInfo to the base constructor. Each
 * setter raises a change notification only when the value actually changes, and the Amounts setter
 * also calls ValidateProperty before it stores a new collection. StopInfo keeps these objects in
 * its Orders collection and reads only SelectedAmount, not Amounts, to total quantities and to
 * test order kinds.
 */
using System;
using Welbeza.Mobile.Generic;
namespace Welbeza.Mobile.ORD.ViewModels
{
    /// <summary>
    /// Информация о заказе.
    /// </summary>
    [Serializable]
    public class OrderInfo : Item {

        /// <summary>
        /// Ссылка на порождающий объект.
        /// </summary>
        [Ignore]
        public object Context { get; set; }


        /// <summary>
        /// Первичный ключ.
        /// </summary>
        [PrimaryKey]
        public string PkIdOrder {
            get {
                return pkIdOrder;
            }
            set {
                if (pkIdOrder != value) {
                    pkIdOrder = value;
                    RaisePropertyChanged("PkIdOrder");
                }
            }
        }
        private string pkIdOrder;


        /// <summary>
        /// Идентификатор заказа.
        /// </summary>
        public int IdOrder {
            get {
                return idOrder;
            }
            set {
                if (idOrder != value) {
                    idOrder = value;
                    RaisePropertyChanged("IdOrder");
                }
            }
        }
        private int idOrder;

        /// <summary>
        /// Номер заказа.
        /// </summary>
        public string OrderNumber {
            get {
                return orderNumber;
            }
            set {
                if (orderNumber != value) {
                    orderNumber = value;
                    RaisePropertyChanged("OrderNumber");
                }
            }
        }
        private string orderNumber;
        /// <summary>
        /// Название клиента.
        /// </summary>
        public string ClientName {
            get {
                return clientName;
            }
            set {
                if (clientName != value) {
                    clientName = value;
                    RaisePropertyChanged("ClientName");
                }
            }
        }
        private string clientName;

        /// <summary>
        /// Продукция.
        /// </summary>
        public string Product {
            get {
                return product;
            }
            set {
                if (product != value) {
                    product = value;
                    RaisePropertyChanged("Product");
                }
            }
        }
        private string product;

        /// <summary>
        /// Комментарий.
        /// </summary>
        public string Comment {
            get {
                return comment;
            }
            set {
                if (comment != value) {
                    comment = value;
                    RaisePropertyChanged("Comment");
                }
            }
        }
        private string comment;

        /// <summary>
        /// Тактическое время.
        /// </summary>
        public DateTime? TacticalTime {
            get {
                return tacticalTime;
            }
            set {
                // This is a lifted nullable comparison. Null against a date counts as a change,
                // and null against null does not.
                if (tacticalTime != value) {
                    tacticalTime = value;
                    RaisePropertyChanged("TacticalTime");
                }
            }
        }
        private DateTime? tacticalTime;

        /// <summary>
        /// Вид заказа.
        /// </summary>
        public string OrderKind {
            get {
                return orderKind;
            }
            set {
                // StopInfo.OrderType tests this value with ordinal string equality. Changing the
                // strings stored here changes which orders that check finds.
                if (orderKind != value) {
                    orderKind = value;
                    RaisePropertyChanged("OrderKind");
                }
            }
        }
        private string orderKind;

        /// <summary>
        /// Наименование вида заказа.
        /// </summary>
        public string OrderKindName {
            get {
                return orderKindName;
            }
            set {
                if (orderKindName != value) {
                    orderKindName = value;
                    RaisePropertyChanged("OrderKindName");
                }
            }
        }
        private string orderKindName;

        /// <summary>
        /// Ключ сортировки.
        /// </summary>
        public string SortingKey {
            get {
                return sortingKey;
            }
            set {
                if (sortingKey != value) {
                    sortingKey = value;
                    RaisePropertyChanged("SortingKey");
                }
            }
        }
        private string sortingKey;

        /// <summary>
        /// Время изменения заказа.
        /// </summary>
        public DateTime ChangedDate {
            get {
                return changedDate;
            }
            set {
                // ChangedDate is not assigned in the constructor, so it keeps default(DateTime),
                // which is DateTime.MinValue, and raises no notification at construction.
                if (changedDate != value) {
                    changedDate = value;
                    RaisePropertyChanged("ChangedDate");
                }
            }
        }
        private DateTime changedDate;

        /// <summary>
        /// Идентификатор замера.
        /// </summary>
        public int IdStop {
            get {
                return idStop;
            }
            set {
                // IdStop is also left out of the constructor, so it stays 0 until it is assigned.
                if (idStop != value) {
                    idStop = value;
                    RaisePropertyChanged("IdStop");
                }
            }
        }
        private int idStop;

        /// <summary>
        /// Признак "заказ не выполнен" пользователем.
        /// </summary>
        public bool Refused {
            get {
                return refused;
            }
            set {
                if (refused != value) {
                    refused = value;
                    RaisePropertyChanged("Refused");
                }
            }
        }
        private bool refused;

        /// <summary>
        /// Список количества товаров.
        /// </summary>
        [Ignore]
        public ViewModelObservableCollection<OrderAmountInfo> Amounts {
            get {
                return amounts;
            }
            set {
                // The comparison is by reference. Assigning a new collection, even one with the
                // same rows, runs validation and notifies. Adding rows to the current collection
                // or removing them never passes through this setter.
                if (amounts != value) {
                    // Validation runs before the field is replaced, so the old collection is still
                    // in place while ValidateProperty examines the new one.
                    ValidateProperty("Amounts", value);
                    amounts = value;
                    RaisePropertyChanged("Amounts");
                }
            }
        }
        private ViewModelObservableCollection<OrderAmountInfo> amounts;

        /// <summary>
        /// Выбранное количество товара.
        /// </summary>
        [Ignore]
        public OrderAmountInfo SelectedAmount {
            get {
                return selectedAmount;
            }
            set {
                // StopInfo sums AgreedAmount and RealizedAmount from this object alone and counts
                // a null here as zero. An order whose SelectedAmount is null is also skipped by
                // StopInfo.OrderType.
                if (selectedAmount != value) {
                    selectedAmount = value;
                    RaisePropertyChanged("SelectedAmount");
                }
            }
        }
        private OrderAmountInfo selectedAmount;


        /// <summary>
        /// The base Item constructor runs first with ItemType.OrderInfo, and then each property is
        /// given its starting value through its setter.
        /// </summary>
        public OrderInfo() : base(ItemType.OrderInfo) {
            PkIdOrder = "";
            IdOrder = 0;
            OrderNumber = "";
            ClientName = "";
            Product = "";
            Comment = "";
            // TacticalTime is nullable but starts at DateTime.MinValue rather than null, so a
            // fresh order reports HasValue as true.
            TacticalTime = DateTime.MinValue;
            OrderKind = "";
            OrderKindName = "";
            SortingKey = "";
            Refused = false;
            // SelectedAmount starts as a new empty row that is not added to Amounts. A fresh order
            // is therefore non-null here and contributes 0 to the StopInfo totals, and
            // StopInfo.OrderType can still match it by kind.
            SelectedAmount = new OrderAmountInfo();
            // The collection is set through the property, so ValidateProperty runs on the empty
            // collection and a notification is raised.
            Amounts = new ViewModelObservableCollection<OrderAmountInfo>();
        }
    }
}
