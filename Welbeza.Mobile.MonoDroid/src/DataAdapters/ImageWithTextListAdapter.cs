using System;
using Android.App;
using Android.Widget;
using System.Collections.Generic;
using Android.Views;
using Android.Graphics;

namespace Welbeza.Mobile.MonoDroid.DataAdapters
{
    /// <summary>
    /// A single row: display text, Base64 image data and an id. IdDataNotAvailable marks the
    /// placeholder row.
    /// </summary>
    class ImageWithTextData 
    {
        public const int IdUnknown = -1;
        public const int IdDataNotAvailable = -2;

        public int ID { get; set; }
        public string TopText { get; set; }
        public string ImgData { get; set; }

        public ImageWithTextData()
        {
            this.ID = IdUnknown;
        }

        public ImageWithTextData(string topText, string imgData, int id = IdUnknown)
        {
            this.ID = id;
            this.TopText = topText;
            this.ImgData = imgData;
        }
    }

    class ImageWithTextListAdapter : BaseAdapter<ImageWithTextData>
    {
        List<ImageWithTextData> items;
        Activity context;

        /// <summary>
        /// The caller's list is kept by reference and changed here, so the caller sees the
        /// placeholder row that is added.
        /// </summary>
        public ImageWithTextListAdapter(Activity context, List<ImageWithTextData> items)
        {
            this.context = context;
            this.items = items;
            
            //If no information is present, show the "not available" string
            if (items.Count == 0)
            {
                // An empty ImgData with this id makes GetView skip image decoding for the
                // placeholder.
                items.Add(new ImageWithTextData(context.GetString(Resource.String.NoDataAvailable), "", ImageWithTextData.IdDataNotAvailable));
            }
        }

        /// <summary>
        /// Returns the item id of a certain index
        /// </summary>
        /// <param name="position">Index</param>
        /// <returns>Id number</returns>
        public override long GetItemId(int position)
        {
            // Returns the position as the id, not item.ID, so ids change when the list is
            // reordered.
            return position;
        }

        public override ImageWithTextData this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Returns the view of a item for a particular position
        /// </summary>
        /// <param name="position">Index</param>
        /// <param name="convertView"></param>
        /// <param name="parent"></param>
        /// <returns>View to be created to represent object</returns>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            View view = convertView;
            // A recycled view may still show the image of its earlier row, so a row without an
            // image clears it.
            if (view == null) // no view to re-use, create new
                view = context.LayoutInflater.Inflate(Resource.Layout.imagewithtextlistitem, null);
            
            view.FindViewById<TextView>(Resource.Id.text).Text = item.TopText;

            // A null ImgData passes this check and then makes FromBase64String throw. Invalid
            // Base64 throws a FormatException.
            if (item.ID != ImageWithTextData.IdDataNotAvailable && item.ImgData != string.Empty)
            {
                byte[] imageAsBytes = System.Convert.FromBase64String(item.ImgData);
                if(imageAsBytes != null)
                {
                    // DecodeByteArray returns null for bytes it cannot decode, and that null
                    // clears the image.
                    Bitmap image = BitmapFactory.DecodeByteArray(imageAsBytes, 0, imageAsBytes.Length);
                    view.FindViewById<ImageView>(Resource.Id.image).SetImageBitmap(image);
                }
            }
            else
                view.FindViewById<ImageView>(Resource.Id.image).SetImageBitmap(null);

            return view;
        }
    }
}
