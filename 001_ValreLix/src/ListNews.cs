/*
 * Fetches one page of news from the IphoneToutsur service and turns each returned entry into a
 * GarreviaItem that opens a GarreviaArticlePage.
 */
using System;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Graphics;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;

namespace ValreLix
{
	public class ListNews
	{
		

		#region Recover data from WebService
		public List<GarreviaItem> getListNews(string site, int nbArticle, int indiceNbAtricles)
		{
			

			IphoneToutsur iphoneToutsur = new IphoneToutsur ();

			nnewsListRequestFLR nnewsListRequestFLR = new nnewsListRequestFLR ();
			nnewsListRequestFLR.site = site;
			// Asks for every article up to the end of the wanted page. For example, page 3 of 10
			// requests 30.
			nnewsListRequestFLR.nbarticle = indiceNbAtricles * nbArticle;
			// The device string tells the service whether this is a tablet or a phone.
			if (App.isTablet) {
				nnewsListRequestFLR.device = "tablet";
			} else {
				nnewsListRequestFLR.device = "mobile";
			}
			string error = "";
			newsListReturn[] newsListReturn = null;

			iphoneToutsur.nnewsListFLR (nnewsListRequestFLR, out error, out newsListReturn);



			List<GarreviaItem> items1 = new List<GarreviaItem> ();

			// Skips the pages before the wanted one. Page 3 of 10 starts at index 20, so only the
			// last page is kept, and a shorter reply gives fewer items or none.
			for (int i = (indiceNbAtricles - 1) * nbArticle; i < newsListReturn.Length; i++)
			{
				newsListReturn newsListReturn1 = newsListReturn [i];
				
				// The logo string serves both as UriImage and, parsed as an absolute Uri, as
				// IconSource.
				items1.Add(new GarreviaItem() { Title = newsListReturn1.titre, Description = newsListReturn1.resume, Date = newsListReturn1.date, Content = newsListReturn1.contenu, UriImage = newsListReturn1.logo, Site = newsListReturn1.site, UrlArticle = newsListReturn1.lien_site, IconSource = ImageSource.FromUri(new Uri(newsListReturn1.logo)), TargetType = typeof(GarreviaArticlePage)});
			}

			return items1;
		}
		#endregion

	}
}
