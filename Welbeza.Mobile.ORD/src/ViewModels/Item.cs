/*
 * Display models for list items that carry a fixed item kind. DateInfo formats a date for headers:
 * a full weekday name, followed by a short month-and-day form for the current year or a long date
 * for any other year.
 */
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.DataServices;
using System;

namespace Welbeza.Mobile.ORD.ViewModels
{
    public class Item : DomainObject
    {
        public ItemType ItemType { get; private set; }
        /// <summary>
        /// ItemType is fixed at construction; it has a private setter.
        /// </summary>
        public Item(ItemType itemType)
        {
            this.ItemType = itemType;
        }
    }

    public class DateInfo : Item
    {
        public object Context { get; set; }
        public DateTime Date { get; private set; }

        public DateInfo(DateTime date, object context)
            : base(ItemType.DateInfo)
        {
            Date = date;
            Context = context;

        }


        public string FullDateName
        {
            get
            {
                return DayName + " " + DateName;
            }
        }

        public string DayName
        {
            get
            {
                // "dddd" gives the full weekday name in the current culture.
                return Date.ToString("dddd");
            }
        }

        public string DateName
        {
            get
            {
                // Compared against the local clock's year. For the current year the culture's
                // MonthDayPattern leaves out the year; for other years the long date includes it.
                if (Date.Year == DateTime.Now.Year)
                {
                    return Date.Date.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.MonthDayPattern);
                }
                else
                {
                    return Date.Date.ToLongDateString();
                }
            }
        }

    }
}
