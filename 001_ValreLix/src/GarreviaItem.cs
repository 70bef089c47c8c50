/*
 * Holds one news article as settable text fields plus an image source, a target page type and an
 * image height, and treats two articles as equal when their text fields match.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
namespace ValreLix
{
	public class GarreviaItem
	{
		public String Title { get; set; }
		public String Description { get; set; }
		public String Date{ get; set; }
		public String Content { get; set; }
		public String UriImage { get; set; }
		public String Site { get; set; }
		public String UrlArticle { get; set; }
		public ImageSource IconSource { get; set; }
		public Type TargetType { get; set; }
		public double HeightRequestImage { get; set; }

		public override bool Equals(Object obj) 
		{
			// on se rassure de la compatibilité avec l'objet
			GarreviaItem item = obj as GarreviaItem;
			if (item == null) 
			{
				return false;
			}

			// Equality compares the seven string fields with string Equals; IconSource, TargetType
			// and HeightRequestImage are left out, so two items that differ only in those still
			// count as equal.
			return this.Title.Equals (item.Title) &&
				this.Description.Equals (item.Description) &&
				this.Date.Equals (item.Date) &&
				this.Content.Equals (item.Content) &&
				this.UriImage.Equals (item.UriImage) &&
				this.Site.Equals (item.Site) &&
				this.UrlArticle.Equals (item.UrlArticle);
		}

	}
}
