/*
 * Fills a response document with a fixed schedule of three trips, each holding stops, the orders
 * at each stop and the weighed amounts of each order, then marks the response as successful.
 * Execute drives everything: each helper appends one element under the node it is given, sets its
 * attributes and returns that element, so Execute can chain AddChild to open the next nested
 * collection. Times are taken from DateTime.Now when each call runs, so only they and the sorting
 * keys differ between runs. Stops and orders share one counter field, which hands out sorting keys
 * in the exact order the helpers are called.
 */
using System;
using System.Globalization;

namespace Welbeza.Mobile.Adapter.Mockup.DataGenerator.Commands
{
	/// <summary>
	/// Command whose Execute writes a canned trip schedule into the response; apart from the
	/// running sorting-key counter it keeps no state.
	/// </summary>
	public class SyncTripsScheduleCommand : IMobileAdapterCommand {
		//
		// Public methods
		//

		public void Execute (IXMLDocAdapter request, IXMLDocAdapter response)
		{

			// All trips hang under this single element, which is added to whatever children the
			// response root already has.
			IXMLNodeAdapter tripsNode = response.Root.AddChild ("trips");
			// AddTrip returns the new trip element, and chaining AddChild on it opens the stop
			// list that the following AddStop calls fill; later trips reassign this variable, so
			// stops always belong to the most recent trip.
			IXMLNodeAdapter stops = AddTrip(tripsNode, 6006, "Trip 1", DateTime.Now, DateTime.Now.AddHours (5), "Trip outside the city", "0", "mutable").AddChild("stops");

			// Stops of kind couple, drive_through and decouple get no orders child; only kind stop
			// opens one. Each trip here starts with a couple stop and ends with a decouple stop.
			AddStop (stops, 3351790, "Couple", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable",36.24475,49.87994,"couple",  "2", "10", "Commentary");
			// stopOrder holds the orders element of the latest stop of kind stop, so each AddOrder
			// that follows attaches to that stop until stopOrder is reassigned. Worked keys for
			// trip 1: couple gets sorting key 1, this stop 2, its seven orders 3 to 9.
			IXMLNodeAdapter stopOrder = AddStop (stops, 3350789, "Goes", "Kastanjelaan 9, Goes", "Molenweg", "4", "Goes", "0201234567", DateTime.Now, DateTime.Now.AddMinutes (20), "mutable", 36.24475, 49.87994, "stop", "1", "5", "Additional info").AddChild("orders");
			// Each order immediately opens its amount-units element, and the next AddOrderAmount
			// adds exactly one unit to it before amountNodeOrder is reused for the next order.
			IXMLNodeAdapter amountNodeOrder = AddOrder (stopOrder, 2171804, "Order 3074_15ХВ-0171917", "Client 1", "Product", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 13, 32, 32, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2171805, "Order 6418_15ХВ-0171913", "Client 2", "Product 1", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 50, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350791, "Order 4370_15ХВ-0173430", "Client 3", "Product 2", "Need to arrive before 5 PM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 60, 40, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350792, "Order 6003_15ХВ-0174332", "Client 4", "Product 3", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 20, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350793, "Order 4953_15ХВ-0174971", "Client 4", "Product 4", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 15, 15, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350794, "Order 0918_15ХВ-0175255", "Client 5", "Product 5", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 4, 4, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350796, "Order 4020_15ХВ-0176428", "Client 6", "Product 6", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 10, 10, "kg", "kilograms");
			// The lunch break is a drive_through stop with no orders; it takes sorting key 10 in
			// trip 1.
			AddStop (stops, 3350790, "Lunch break", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable", 36.24475, 49.87994, "drive_through", "2", "10", "Commentary");
			// This stop's window is offset from now (1.7 h to 2.5 h), unlike most others, and it
			// uses a second coordinate pair. It takes key 11, and its four deliver orders take 12
			// to 15.
			stopOrder = AddStop (stops, 815177, "Velsen, havenweg, Zuiderkade", "havenweg", "Zuiderkade", "3", "Velsen", "0207654321", DateTime.Now.AddHours (1.7), DateTime.Now.AddHours (2.5), "mutable", 32.60266, 46.65256, "stop", "3", "15", "More info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 3350797, "Order 4020_15ХВ-0176428", "Client 1", "Product 1", "Difficult access", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 13, 32, 32, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350798, "Order 0918_15ХВ-0175255", "Client 2", "Product 2", "Restock trip", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350799, "Order 4953_15ХВ-0174971", "Client 3", "Product 3", "Visit between 9 and 12 AM", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350800, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Need to arrive before 5 PM", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			// Closes trip 1 with key 16, so trip 2 starts numbering at 17.
			AddStop (stops, 3352790, "Decouple", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable",36.24475,49.87994,"decouple",  "2", "10", "Commentary");
			// Reassigning stops here means every later stop belongs to trip 2; trip 1's subtree is
			// already complete in the document.
			stops = AddTrip(tripsNode, 6007, "Trip 2", DateTime.Now.AddHours(3), DateTime.Now.AddHours(5), "Expect light traffic", "0", "mutable").AddChild("stops");
			AddStop(stops, 3353790, "Couple", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable",36.24475,49.87994,"couple",  "2", "10", "Commentary");
			stopOrder = AddStop (stops, 3350890, "Velsen", "havenweg", "Zuiderkade", "3", "Velsen", "0201234567", DateTime.Now, DateTime.Now.AddMinutes (170), "mutable",36.24475,49.87994,"stop",  "1", "15", "Additional info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 2171905, "Order 3074_15ХВ-0171917", "Client 1", "Product 1", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 32, 32, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2171906, "Order 6418_15ХВ-0171913", "Client 2", "Product 2", "Need to arrive before 5 PM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350892, "Order 4370_15ХВ-0173430", "Client 3", "Product 3", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 10, 8, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350893, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Comment", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 45, 40, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350894, "Order 4953_15ХВ-0174971", "Client 4", "Product 5", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 28, 24, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350895, "Order 0918_15ХВ-0175255", "Client 5", "Product 6", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 9, 4, "kg", "kilograms");
			stopOrder = AddStop (stops, 3350990, "Kastanjelaan 9, Goes, Molenweg", "Kastanjelaan 9, Goes", "Molenweg", "4", "Goes", "0207654321", DateTime.Now, DateTime.Now.AddMinutes (20), "mutable", 36.24475, 49.87994, "stop", "3", "10", "Additional info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 2171904, "Order 3074_15ХВ-0171917", "Client 1", "Product 1", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 3, 3, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2171907, "Order 6418_15ХВ-0171913", "Client 2", "Product 2", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 10, 8, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350891, "Order 4370_15ХВ-0173430", "Client 3", "Product 3", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 12, 12, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350902, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Comment", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 70, 70, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350903, "Order 4953_15ХВ-0174971", "Client 4", "Product 5", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 50, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350904, "Order 0918_15ХВ-0175255", "Client 5", "Product 6", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 2, 2, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350896, "Order 4020_15ХВ-0176428", "Client 6", "Product 7", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 5, 5, "kg", "kilograms");
			// Closes trip 2; the counter reaches 33 here (trip 2 holds 4 stops and 13 orders).
			AddStop (stops, 3354790, "Decouple", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable",36.24475,49.87994,"decouple",  "2", "10", "Commentary");
			// Trip 3's own window starts 25 hours ahead. Its stops still take their times straight
			// from DateTime.Now, as the trip dates are not passed on to AddStop.
			stops = AddTrip(tripsNode, 6009, "Trip 3", DateTime.Now.AddHours(25), DateTime.Now.AddHours(28), "Expect light traffic", "0", "mutable").AddChild("stops");
			AddStop(stops, 3355790, "Couple", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable",36.24475,49.87994,"couple",  "2", "10", "Commentary");
			stopOrder = AddStop (stops, 3350292, "Kastanjelaan 9, Goes, Molenweg", "Kastanjelaan 9, Goes", "Molenweg", "4", "Goes", "0207654321", DateTime.Now, DateTime.Now.AddMinutes (20), "mutable", 36.24475, 49.87994, "stop", "3", "10", "Additional info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 2171404, "Order 3074_15ХВ-0171917", "Client 1", "Product 1", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 3, 3, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2171405, "Order 6418_15ХВ-0171913", "Client 2", "Product 2", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 10, 8, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350491, "Order 4370_15ХВ-0173430", "Client 3", "Product 3", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 12, 12, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350492, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Comment", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 70, 70, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350493, "Order 4953_15ХВ-0174971", "Client 4", "Product 5", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 50, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350494, "Order 0918_15ХВ-0175255", "Client 5", "Product 6", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 2, 2, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 3350496, "Order 4020_15ХВ-0176428", "Client 6", "Product 7", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 5, 5, "kg", "kilograms");
			stopOrder = AddStop (stops, 3350946, "Velsen", "havenweg", "Zuiderkade", "3", "Velsen", "0201234567", DateTime.Now, DateTime.Now.AddMinutes (170), "mutable",36.24475,49.87994,"stop",  "1", "15", "Additional info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 2171999, "Order 3074_15ХВ-0171917", "Client 1", "Product 1", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 32, 32, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172000, "Order 6418_15ХВ-0171913", "Client 2", "Product 2", "Need to arrive before 5 PM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172001, "Order 4370_15ХВ-0173430", "Client 3", "Product 3", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 10, 8, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172002, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Comment", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 45, 40, "kg", "kilograms");
			AddStop (stops, 3350999, "Lunch break", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable", 36.24475, 49.87994, "drive_through", "2", "10", "Commentary");
			stopOrder = AddStop (stops, 3350945, "Velsen, havenweg, Zuiderkade", "havenweg", "Zuiderkade", "3", "Velsen", "0207654321", DateTime.Now.AddHours (1.7), DateTime.Now.AddHours (2.5), "mutable", 32.60266, 46.65256, "stop", "3", "15", "More info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 2172003, "Order 4020_15ХВ-0176428", "Client 1", "Product 1", "Difficult access", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 13, 32, 32, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172004, "Order 0918_15ХВ-0175255", "Client 2", "Product 2", "Restock trip", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172005, "Order 4953_15ХВ-0174971", "Client 3", "Product 3", "Visit between 9 and 12 AM", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172006, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Need to arrive before 5 PM", "deliver").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 20, "kg", "kilograms");
			stopOrder = AddStop (stops, 3350944, "Kastanjelaan 9, Goes, Molenweg", "Kastanjelaan 9, Goes", "Molenweg", "4", "Goes", "0207654321", DateTime.Now, DateTime.Now.AddMinutes (20), "mutable", 36.24475, 49.87994, "stop", "3", "10", "Additional info").AddChild("orders");
			amountNodeOrder = AddOrder (stopOrder, 2172007, "Order 3074_15ХВ-0171917", "Client 1", "Product 1", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 3, 3, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172008, "Order 6418_15ХВ-0171913", "Client 2", "Product 2", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 10, 8, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172009, "Order 4370_15ХВ-0173430", "Client 3", "Product 3", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 12, 12, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172010, "Order 6003_15ХВ-0174332", "Client 4", "Product 4", "Comment", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 70, 70, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172011, "Order 4953_15ХВ-0174971", "Client 4", "Product 5", "Visit between 9 and 12 AM", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 50, 50, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172012, "Order 0918_15ХВ-0175255", "Client 5", "Product 6", "Restock trip", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 2, 2, "kg", "kilograms");
			amountNodeOrder = AddOrder (stopOrder, 2172013, "Order 4020_15ХВ-0176428", "Client 6", "Product 7", "Difficult access", "pickup").AddChild("amount-units");
			AddOrderAmount (amountNodeOrder, 30, 5, 5, "kg", "kilograms");
			// Last element of the run: trip 3 uses keys 34 to 62, so a single Execute hands out 62
			// sorting keys in total.
			AddStop (stops, 3356790, "Decouple", "", "", "", "", "", DateTime.Now, DateTime.Now.AddMinutes (120), "mutable",36.24475,49.87994,"decouple",  "2", "10", "Commentary");
			// Written only after the whole tree is built; bool.ToString yields "True", so the
			// attribute reads True with a capital T.
			response.Root.Attributes["success"] = true.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Appends one trip element under parent and returns it so the caller can add the stop
		/// list. The id is formatted with the invariant culture, and the dates use the invariant
		/// general pattern (month, day, year, then 24-hour time), so the text does not depend on
		/// the machine's locale. Kilometers and status are copied as given.
		/// </summary>
		private IXMLNodeAdapter AddTrip(IXMLNodeAdapter parent, int idTrip, string tripName, DateTime earliestStartDate, DateTime latestFinishDate, string comments, string kilometers, string status)
		{
			var trip = parent.AddChild ("trip");
			trip.Attributes["id-trip"] = idTrip.ToString(CultureInfo.InvariantCulture);
			trip.Attributes["trip-name"] = tripName;
			// Start and finish are written as given; nothing checks that the finish comes after
			// the start.
			trip.Attributes["earliest-start-date"] = earliestStartDate.ToString(CultureInfo.InvariantCulture);
			trip.Attributes["latest-finish-date"] = latestFinishDate.ToString(CultureInfo.InvariantCulture);
			trip.Attributes["comment"] = comments;
			trip.Attributes["kilometers"] = kilometers;
			trip.Attributes["status"] = status;

			return trip;
		}

		/// <summary>
		/// Appends one stop element with its address, contact, time window, position and work
		/// details, and returns it so the caller can open an orders list for a delivery stop. It
		/// also consumes one sorting key from the shared counter, so every stop, with or without
		/// orders, advances the numbering.
		/// </summary>
		private IXMLNodeAdapter AddStop
		(IXMLNodeAdapter parent, int idStop, string addressCode, string addressName, string streetName,
		 string doorNumber, string cityName, string phoneNumber, DateTime plannedStartDate, DateTime plannedFinishDate, string status, double longitude, double latitude, string stopKind, string peopleNeeded, string duration, string comments)
		{
			var stop = parent.AddChild("stop");
			stop.Attributes["id-stop"] = idStop.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["address-code"] = addressCode;
			stop.Attributes["address-name"] = addressName;
			stop.Attributes["street-name"] = streetName;
			stop.Attributes["door-number"] = doorNumber;
			stop.Attributes["city-name"] = cityName;
			stop.Attributes["phone-number"] = phoneNumber;
			// The second phone number is always empty, whatever the caller supplies.
			stop.Attributes["phone-number-second"] = "";
			// Appointment and planned times are filled from the same two arguments, so for every
			// stop the two windows are identical.
			stop.Attributes["appointment-start-time"] = plannedStartDate.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["appointment-finish-time"] = plannedFinishDate.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["planned-start-time"] = plannedStartDate.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["planned-finish-time"] = plannedFinishDate.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["status"] = status;
			// The invariant culture keeps the decimal point, so 36.24475 is written as "36.24475"
			// even on locales that use a comma.
			stop.Attributes["longitude"] = longitude.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["latitude"] = latitude.ToString(CultureInfo.InvariantCulture);
			stop.Attributes["peopleneeded"] = peopleNeeded;
			stop.Attributes["duration"] = duration;
			stop.Attributes ["stop-comment"] = comments;
			// The stop kind (couple, stop, drive_through or decouple in Execute) is stored in the
			// name attribute, not in a kind attribute; a reader telling stops apart has to look at
			// name.
			stop.Attributes ["name"] = stopKind;

			// These last attributes are fixed for every stop, whatever arguments are passed.
			stop.Attributes ["action-kind-name"] = "voorladen";
			// Drawn here, after the other attributes, but the key depends only on how many stops
			// and orders were created before this call, not on the attribute order.
			stop.Attributes ["sorting-key"] = AddOneToCounter ();
			stop.Attributes ["odometer-required"] = "false";
			stop.Attributes ["kilometers"] = "0";
			stop.Attributes ["external-id"] = "123";


			return stop;
		}

		/// <summary>
		/// Appends one order element under a stop's orders list and returns it so the caller can
		/// add its amount units. The order kind passed in (pickup or deliver in Execute) goes to
		/// action-kind, while action-kind-name is fixed. Each order takes the next sorting key,
		/// continuing the same sequence as the stops.
		/// </summary>
		private IXMLNodeAdapter AddOrder(IXMLNodeAdapter parent, int idOrder, string orderNumber, string clientName, string product, string comment, string orderKind)
		{
			IXMLNodeAdapter orderXml = parent.AddChild ("order");
			orderXml.Attributes ["id-order"] = idOrder.ToString (CultureInfo.InvariantCulture);
			orderXml.Attributes ["order-number"] = orderNumber;
			orderXml.Attributes ["client-name"] = clientName;
			orderXml.Attributes ["product"] = product;
			orderXml.Attributes ["comment"] = comment;
			// tactical-start is always written empty.
			orderXml.Attributes ["tactical-start"] = "";
			orderXml.Attributes ["action-kind"] = orderKind;
			orderXml.Attributes ["action-kind-name"] = "Laden";

			// Orders and stops share this counter, so an order's key is always higher than its
			// stop's key and lower than the key of the next stop.
			orderXml.Attributes ["sorting-key"] = AddOneToCounter ();

			return orderXml;
		}

		/// <summary>
		/// Appends one amount-unit under an order's amount-units list, holding the unit id, the
		/// agreed and realized amounts and the unit code and name. Amounts are doubles written with
		/// the invariant culture, so 32 becomes "32" and a fractional value keeps a decimal point.
		/// Nothing compares the two amounts; the data includes realized amounts below agreed ones,
		/// such as 50 agreed and 20 realized.
		/// </summary>
		private IXMLNodeAdapter AddOrderAmount(IXMLNodeAdapter parent, int unitId, double agreedAmount, double realizedAmount, string unitCode, string unitName)
		{
			var child = parent.AddChild ("amount-unit");
			child.Attributes ["unit-id"] = unitId.ToString (CultureInfo.InvariantCulture);
			child.Attributes ["agreed-amount"] = agreedAmount.ToString(CultureInfo.InvariantCulture);
			child.Attributes ["realized-amount"] = realizedAmount.ToString (CultureInfo.InvariantCulture);
			child.Attributes ["unit-code"] = unitCode;
			child.Attributes ["unit-name"] = unitName;

			// Execute does not use the returned element; each order here gets a single unit.
			return child;
		}

		/// <summary>
		/// Increments first and then formats, so the first call on a new instance returns "1". The
		/// counter is never reset, so if the same instance runs Execute again the keys continue
		/// from 63 instead of restarting at 1.
		/// </summary>
		private string AddOneToCounter()
		{
			counter++;
			return counter.ToString ();
		}

		/// <summary>
		/// Starts at zero and is shared by AddStop and AddOrder; it holds the last sorting key
		/// handed out.
		/// </summary>
		private int counter;
	}
}
