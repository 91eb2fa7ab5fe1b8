/*
 * Represents one stop for the UI: address and phone data, appointment, planned and actual times,
 * status, coordinates, staffing and duration, odometer fields, and a collection of OrderInfo
 * objects, with derived text and quantity totals. It derives from Item. Its backed properties
 * raise a change notification only when the value changes, and ValidateProperty runs first for
 * Orders, StopDetails, Kilometers, ExternalId and StopNumber. Seven IAppCommand objects are built
 * once in the constructor. Each forwards to a matching callback property that the owner can assign
 * later, passing this stop and, for calls, the phone number current at that moment. Location,
 * TotalPlannedAmount and TotalRealizedAmount are computed on each read and raise no notifications
 * of their own.
 */
using System;
using System.Collections.Generic;
using Welbeza.Mobile.Generic;
using System.Linq;

namespace Welbeza.Mobile.ORD.ViewModels
{
    /// <summary>
    /// Инфомация о замере.
    /// </summary>
    [Serializable]
    public class StopInfo : Item {

        /// <summary>
        /// Ссылка на порождающий объект.
        /// </summary>
        [Ignore]
        public object Context { get; set; }

        /// <summary>
        /// The command properties have private setters, so only InitCommands inside this class
        /// assigns them. Each command wraps a lambda that reads its On... callback when it
        /// executes.
        /// </summary>
        [Ignore]
        public IAppCommand ShowStopInfoCommand { get; private set; }
        [Ignore]
        public IAppCommand ShowMapCommand { get; private set; }
        [Ignore]
        public IAppCommand CallFirstPhoneCommand { get; private set; }
        [Ignore]
        public IAppCommand CallSecondPhoneCommand { get; private set; }
        [Ignore]
        public IAppCommand CallFirstPhoneWithRequest { get; private set; }
        [Ignore]
        public IAppCommand StartStopCommand { get; private set; }
        [Ignore]
        public IAppCommand RealizeStopCommand { get; private set; }

        /// <summary>
        /// A callback is read when its command executes, not when the command is created, so
        /// assigning or replacing it after construction takes effect on the next execution. While a
        /// callback is null, its command does nothing.
        /// </summary>
        [Ignore]
        public Action<StopInfo> OnShowStopInfo { get; set; }
        [Ignore]
        public Action<StopInfo> OnShowMap { get; set; }
        /// <summary>
        /// The string argument is the phone number stored on the stop when the command runs, and it
        /// may be null.
        /// </summary>
        [Ignore]
        public Action<StopInfo, string> OnCallPhone { get; set; }
        [Ignore]
        public Action<StopInfo, string> OnCallPhoneWithRequest { get; set; }
        [Ignore]
        public Action<StopInfo> OnStartStop { get; set; }
        [Ignore]
        public Action<StopInfo> OnRealizeStop { get; set; }

        /// <summary>
        /// Идентификатор стопа.
        /// </summary>
        [PrimaryKey]
        public int IdStop {
            get {
                return idStop;
            }
            set {
                if (idStop != value) {
                    idStop = value;
                    RaisePropertyChanged("IdStop");
                }
            }
        }
        private int idStop;

        /// <summary>
        /// Код адреса.
        /// </summary>
        public string AddressCode {
            get {
                return addressCode;
            }
            set {
                if (addressCode != value) {
                    addressCode = value;
                    RaisePropertyChanged("AddressCode");
                }
            }
        }
        private string addressCode;

        /// <summary>
        /// Наименование адреса.
        /// </summary>
        public string AddressName {
            get {
                return addressName;
            }
            set {
                if (addressName != value) {
                    addressName = value;
                    RaisePropertyChanged("AddressName");
                }
            }
        }
        private string addressName;

        /// <summary>
        /// Название улицы.
        /// </summary>
        public string StreetName {
            get {
                return streetName;
            }
            set {
                if (streetName != value) {
                    streetName = value;
                    RaisePropertyChanged("StreetName");
                }
            }
        }
        private string streetName;

        /// <summary>
        /// Номер дома.
        /// </summary>
        public string DoorNumber {
            get {
                return doorNumber;
            }
            set {
                if (doorNumber != value) {
                    doorNumber = value;
                    RaisePropertyChanged("DoorNumber");
                }
            }
        }
        private string doorNumber;

        /// <summary>
        /// Название города.
        /// </summary>
        public string CityName {
            get {
                return cityName;
            }
            set {
                if (cityName != value) {
                    cityName = value;
                    RaisePropertyChanged("CityName");
                }
            }
        }
        private string cityName;

        /// <summary>
        /// Номер телефона постоянного заказчика.
        /// </summary>
        public string PhoneNumberFirst {
            get {
                return phoneNumberFirst;
            }
            set {
                if (phoneNumberFirst != value) {
                    phoneNumberFirst = value;
                    RaisePropertyChanged("PhoneNumberFirst");
                }
            }
        }
        private string phoneNumberFirst;

        /// <summary>
        /// Номер телефона случайного заказчика.
        /// </summary>
        public string PhoneNumberSecond {
            get {
                return phoneNumberSecond;
            }
            set {
                if (phoneNumberSecond != value) {
                    phoneNumberSecond = value;
                    RaisePropertyChanged("PhoneNumberSecond");
                }
            }
        }
        private string phoneNumberSecond;

        /// <summary>
        /// Назначенный начальное время.
        /// </summary>
        public DateTime? AppointmentStartTime {
            get {
                return appointmentStartTime;
            }
            set {
                // These nullable times use lifted comparison, so changing between null and a value
                // counts as a change and raises the notification.
                if (appointmentStartTime != value) {
                    appointmentStartTime = value;
                    RaisePropertyChanged("AppointmentStartTime");
                }
            }
        }
        private DateTime? appointmentStartTime;

        /// <summary>
        /// Назначенное конечное время.
        /// </summary>
        public DateTime? AppointmentFinishTime {
            get {
                return appointmentFinishTime;
            }
            set {
                if (appointmentFinishTime != value) {
                    appointmentFinishTime = value;
                    RaisePropertyChanged("AppointmentFinishTime");
                }
            }
        }
        private DateTime? appointmentFinishTime;

        /// <summary>
        /// Плановое начальное время.
        /// </summary>
        public DateTime? PlannedStartTime {
            get {
                return plannedStartTime;
            }
            set {
                if (plannedStartTime != value) {
                    plannedStartTime = value;
                    RaisePropertyChanged("PlannedStartTime");
                }
            }
        }
        private DateTime? plannedStartTime;

        /// <summary>
        /// Плановое конечное время.
        /// </summary>
        public DateTime? PlannedFinishTime {
            get {
                return plannedFinishTime;
            }
            set {
                if (plannedFinishTime != value) {
                    plannedFinishTime = value;
                    RaisePropertyChanged("PlannedFinishTime");
                }
            }
        }
        private DateTime? plannedFinishTime;

        /// <summary>
        /// Реальное начальное время.
        /// </summary>
        public DateTime StartTime {
            get {
                return startTime;
            }
            set {
                // StartTime and FinishTime cannot be null. The constructor sets them to
                // DateTime.MinValue, the same value it gives the nullable appointment and planned
                // times.
                if (startTime != value) {
                    startTime = value;
                    RaisePropertyChanged("StartTime");
                }
            }
        }
        private DateTime startTime;

        /// <summary>
        /// Реальное конечное время.
        /// </summary>
        public DateTime FinishTime {
            get {
                return finishTime;
            }
            set {
                if (finishTime != value) {
                    finishTime = value;
                    RaisePropertyChanged("FinishTime");
                }
            }
        }
        private DateTime finishTime;

        /// <summary>
        /// Время изменения замера.
        /// </summary>
        public DateTime ChangedDate {
            get {
                return changedDate;
            }
            set {
                if (changedDate != value) {
                    changedDate = value;
                    RaisePropertyChanged("ChangedDate");
                }
            }
        }
        private DateTime changedDate;


        /// <summary>
        /// Статус стопа.
        /// </summary>
        public StatusType Status {
            get {
                return status;
            }
            set {
                // The constructor starts Status at StatusType.mutable. This setter is the only
                // place it changes, and each change raises "Status".
                if (status != value) {
                    status = value;
                    RaisePropertyChanged("Status");
                }
            }
        }
        private StatusType status;

        /// <summary>
        /// Долгота.
        /// </summary>
        public double Longitude {
            get {
                return longitude;
            }
            set {
                if (longitude != value) {
                    longitude = value;
                    RaisePropertyChanged("Longitude");
                }
            }
        }
        private double longitude;

        /// <summary>
        /// Широта.
        /// </summary>
        public double Latitude {
            get {
                return latitude;
            }
            set {
                if (latitude != value) {
                    latitude = value;
                    RaisePropertyChanged("Latitude");
                }
            }
        }
        private double latitude;

        /// <summary>
        /// Идентификатор путевого листа.
        /// </summary>
        public int IdTrip {
            get {
                return idTrip;
            }
            set {
                if (idTrip != value) {
                    idTrip = value;
                    RaisePropertyChanged("IdTrip");
                }
            }
        }
        private int idTrip;



        /// <summary>
        /// Выбранный заказ.
        /// </summary>
        [Ignore]
        public OrderInfo SelectedOrder {
            get {
                return selectedOrder;
            }
            set {
                // SelectedOrder is compared by reference and is not set in the constructor, so it
                // is null at first. Nothing here checks that it belongs to Orders.
                if (selectedOrder != value) {
                    selectedOrder = value;
                    RaisePropertyChanged("SelectedOrder");
                }
            }
        }
        private OrderInfo selectedOrder;

        /// <summary>
        /// Код подразделения
        /// </summary>
        [Ignore]
        public string StopUnitCode {
            get {
                return stopUnitCode;
            }
            set {
                // StopUnitCode is not initialised in the constructor, so it stays null until
                // assigned, unlike the other strings, which start as "".
                if (stopUnitCode != value) {
                    stopUnitCode = value;
                    RaisePropertyChanged("StopUnitCode");
                }
            }
        }
        private string stopUnitCode;

        /// <summary>
        /// Список заказов в стопе.
        /// </summary>
        [Ignore]
        public ViewModelObservableCollection<OrderInfo> Orders {
            get {
                return orders;
            }
            set {
                // Like OrderInfo.Amounts, this compares by reference. Replacing the collection
                // validates and notifies, while adding or removing orders does not come through
                // here.
                if (orders != value) {
                    ValidateProperty("Orders", value);
                    orders = value;
                    RaisePropertyChanged("Orders");
                }
            }
        }
        private ViewModelObservableCollection<OrderInfo> orders;

        /// <summary>
        /// Местоположение.
        /// </summary>
        [Ignore]
        public string Location {
            get {
                // The getter joins the street, door number and city. For example, "Main", "5" and
                // "Town" give "Main 5, Town". With all three empty it gives " , ", and null parts
                // add nothing to the text.
                return Convert.ToString(StreetName) + " " + Convert.ToString(DoorNumber) + ", " + Convert.ToString(CityName);
            }
        }


        /// <summary>
        /// Количество товара по плану.
        /// </summary>
        [Ignore]
        public double TotalPlannedAmount {
            get {
                // The getter adds the AgreedAmount of each order's SelectedAmount and counts a
                // null selection as 0. Other rows in each order's Amounts are ignored. For
                // example, selections of 3 and 2.5 plus one null selection give 5.5, and an empty
                // Orders collection gives 0.
                return Orders.Sum(o => (o.SelectedAmount != null) ? o.SelectedAmount.AgreedAmount : 0);
            }
        }

        /// <summary>
        /// Количество реализованного товара.
        /// </summary>
        [Ignore]
        public double TotalRealizedAmount {
            get {
                // This works the same as TotalPlannedAmount but sums RealizedAmount. Because
                // neither total raises its own notification, a bound view learns of new values
                // only through other notifications.
                return Orders.Sum(o => (o.SelectedAmount != null) ? o.SelectedAmount.RealizedAmount : 0);
            }
        }


        /// <summary>
        /// Координаты перемещения.
        /// </summary>
        [Ignore]
        public LocationInfo CurrentLocation {
            // CurrentLocation and WayPoints are plain auto-properties that the constructor leaves
            // unset. Both stay null until assigned, and changing them raises no notification.
            get;
            set;
        }

        /// <summary>
        /// Переходные точки.
        /// </summary>
        [Ignore]
        public List<LocationInfo> WayPoints { get; set; }


        /// <summary>
        /// StopDetails holds Item elements, so one collection can carry OrderInfo, StopInfo or any
        /// other Item subclass side by side.
        /// </summary>
        [Ignore]
        public ViewModelObservableCollection<Item> StopDetails {
            get {
                return stopDetails;
            }
            set {
                if (stopDetails != value) {
                    ValidateProperty("StopDetails", value);
                    stopDetails = value;
                    RaisePropertyChanged("StopDetails");
                }
            }
        }
        private ViewModelObservableCollection<Item> stopDetails;

        /// <summary>
        /// Потребуется работников.
        /// </summary>
        public int PeopleNeeded {
            get {
                return peopleNeeded;
            }
            set {
                if (peopleNeeded != value) {
                    peopleNeeded = value;
                    RaisePropertyChanged("PeopleNeeded");
                }
            }
        }
        private int peopleNeeded;

        /// <summary>
        /// Плановая продолжительность (в минутах)
        /// </summary>
        public int Duration {
            get {
                return duration;
            }
            set {
                if (duration != value) {
                    duration = value;
                    RaisePropertyChanged("Duration");
                }
            }
        }
        private int duration;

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
        /// Вид стопа.
        /// </summary>
        public StopKind StopKind {
            get {
                return stopKind;
            }
            set {
                if (stopKind != value) {
                    stopKind = value;
                    RaisePropertyChanged("StopKind");
                }
            }
        }
        private StopKind stopKind;

        /// <summary>
        /// Наименование типа стопа.
        /// </summary>
        public string ActionKindName {
            get {
                return actionKindName;
            }
            set {
                if (actionKindName != value) {
                    actionKindName = value;
                    RaisePropertyChanged("ActionKindName");
                }
            }
        }
        private string actionKindName;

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
        /// Требуется ввод показания одометра при записи результата замера.
        /// </summary>
        public bool OdometerRequired {
            get {
                return odometerRequired;
            }
            set {
                if (odometerRequired != value) {
                    odometerRequired = value;
                    RaisePropertyChanged("OdometerRequired");
                }
            }
        }
        private bool odometerRequired;

        /// <summary>
        /// Пробег.
        /// </summary>
        public long Kilometers {
            get {
                return kilometers;
            }
            set {
                if (kilometers != value) {
                    // Validation runs only when the value differs. A setter call with the current
                    // value, such as the constructor's 0, skips ValidateProperty entirely.
                    ValidateProperty("Kilometers", value);
                    kilometers = value;
                    RaisePropertyChanged("Kilometers");
                }
            }
        }
        private long kilometers;

        /// <summary>
        /// Внешний идентификатор.
        /// </summary>
        public string ExternalId {
            get {
                return externalId;
            }
            set {
                if (externalId != value) {
                    // In the constructor ExternalId changes from null to "", so validation does
                    // run for it there, unlike Kilometers and StopNumber, which already hold 0.
                    ValidateProperty("ExternalId", value);
                    externalId = value;
                    RaisePropertyChanged("ExternalId");
                }
            }
        }
        private string externalId;

        /// <summary>
        /// Номер в стопе.
        /// </summary>
        public int StopNumber {
            get {
                return stopNumber;
            }
            set {
                if (stopNumber != value) {
                    ValidateProperty("StopNumber", value);
                    stopNumber = value;
                    RaisePropertyChanged("StopNumber");
                }
            }
        }
        private int stopNumber;

        /// <summary>
        /// The base Item constructor runs first with ItemType.StopInfo. Then every field gets its
        /// starting value, and the commands are built last.
        /// </summary>
        public StopInfo() : base(ItemType.StopInfo) {
            IdStop = 0;
            AddressCode = "";
            AddressName = "";
            StreetName = "";
            DoorNumber = "";
            CityName = "";
            // No number is null, as GetStop gives it; the database leaves a missing number unset.
            PhoneNumberFirst = null;
            PhoneNumberSecond = null;
            // Giving these nullable times DateTime.MinValue rather than null means a new stop
            // reports HasValue as true for each of them.
            AppointmentStartTime = DateTime.MinValue;
            AppointmentFinishTime = DateTime.MinValue;
            PlannedStartTime = DateTime.MinValue;
            PlannedFinishTime = DateTime.MinValue;
            StartTime = DateTime.MinValue;
            FinishTime = DateTime.MinValue;
            ChangedDate = DateTime.MinValue;
            Status = StatusType.mutable;
            // The coordinates are written to their fields directly, bypassing the setters. Since
            // both are already 0, no notification would have fired anyway.
            longitude = 0;
            latitude = 0;
            IdTrip = 0;
            // Orders is set through its field, so at construction it skips ValidateProperty and
            // raises no "Orders" notification. StopDetails on the next line goes through its
            // setter and gets both.
            orders = new ViewModelObservableCollection<OrderInfo>();
            StopDetails = new ViewModelObservableCollection<Item>();
            PeopleNeeded = 0;
            Duration = 0;
            Comment = "";
            ActionKindName = "";
            SortingKey = "";
            OdometerRequired = false;
            Kilometers = 0;
            ExternalId = "";
            StopKind = StopKind.stop;
            StopNumber = 0;

            // InitCommands must run inside the constructor because the command setters are
            // private. The lambdas capture this stop, so they always act on the current instance.
            InitCommands();
        }

        /// <summary>
        /// Проверка на существование данного типа заказа
        /// </summary>
        public bool OrderType(string type) {
            // FirstOrDefault returns null when no order both has a SelectedAmount and an OrderKind
            // equal to type, and in that case the method returns false. For example, with orders
            // of kind "A" (selection set) and "B" (SelectedAmount null), OrderType("A") is true
            // and OrderType("B") is false. Comparison is ordinal and case-sensitive.
            if (Orders.FirstOrDefault(o => o.SelectedAmount != null && o.OrderKind == type) == null) {
                return false;
            }
            return true;
        }

        private void InitCommands() {
            // Each lambda ignores its command parameter o and acts only on this stop and the
            // callback assigned at execution time.
            ShowStopInfoCommand = new RelayCommand((o) => {
                if (OnShowStopInfo != null) {
                    OnShowStopInfo(this);
                }
            });
            ShowMapCommand = new RelayCommand((o) => {
                if (OnShowMap != null) {
                    OnShowMap(this);
                }
            });
            // Both plain call commands go through the single OnCallPhone callback. They differ
            // only in the number passed, so the handler tells them apart by that string alone.
            CallFirstPhoneCommand = new RelayCommand((o) => {
                if (OnCallPhone != null) {
                    OnCallPhone(this, PhoneNumberFirst);
                }
            });
            CallSecondPhoneCommand = new RelayCommand((o) => {
                if (OnCallPhone != null) {
                    OnCallPhone(this, PhoneNumberSecond);
                }
            });
            // This command calls OnCallPhoneWithRequest, not OnCallPhone, and passes the first
            // phone number.
            CallFirstPhoneWithRequest = new RelayCommand((o) => {
                if (OnCallPhoneWithRequest != null) {
                    OnCallPhoneWithRequest(this, PhoneNumberFirst);
                }
            });
            // Starting and realising a stop only hand the stop to the assigned callback. Changes
            // to Status or times happen, if at all, in that callback.
            StartStopCommand = new RelayCommand((o) => {
                if (OnStartStop != null) {
                    OnStartStop(this);
                }
            });
            RealizeStopCommand = new RelayCommand((o) => {
                if (OnRealizeStop != null) {
                    OnRealizeStop(this);
                }
            });
        }
    }
}
