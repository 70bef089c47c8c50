/*
 * Holds the app-wide settings: web service codes and URL pieces, ad ids, sizes, colours, French
 * interface text, image file names and page titles. Most members are const, so their values are
 * compiled into each caller. API_DIGITEKA_MDTK_KEY, AD_UNIT_ID, AD_HEIGHT, FONT_SIZE_DEFAULT,
 * TITLE_SIZE_PERCENT, ROW_HEIGHT and COLOR_SEPARATOR are static fields and are read at run time.
 * App's constructor writes the first three for the platform and device, so code that reads them
 * should run after that constructor.
 */
using System;
using Xamarin.Forms;

namespace ValreLix
{
	public static class Constants
	{
		//Parameters
		public const string API_DIGITEKA_SEARCH_URL = "http://www.ultimedia.com/api/search/search/mode/last/datatype/json/owner_id/";
		public const string API_DIGITEKA_CHANNEL_ID = "YOUR_CHANNEL_ID";
		/// <summary>
		/// Each path piece has a slash at both ends, and SEARCH_URL ends with one. Pieces and
		/// values joined one after another therefore need no extra separator.
		/// </summary>
		public const string API_DIGITEKA_MDTK = "/mdtk/";
		/// <summary>
		/// These hold the same strings that App's constructor assigns to API_DIGITEKA_MDTK_KEY, but
		/// App writes literals rather than these consts. Editing one place does not change the
		/// other.
		/// </summary>
		public const string API_DIGITEKA_MDTK_KEY_ANDROID = "YOUR_ANDROID_MDTK_KEY";
		public const string API_DIGITEKA_MDTK_KEY_IOS = "YOUR_IOS_MDTK_KEY";
		public const string API_DIGITEKA_PERPAGE = "/perpage/";
		public const string API_DIGITEKA_PAGE = "/page/";
		public const string API_DIGITEKA_SRC = "/src/";
		public const string API_DIGITEKA_PLAYER_IOS_URL = "http://www.ultimedia.com/deliver/generic/iframe/zone/1/mdtk/";
		/// <summary>
		/// The starting value is the Android key, so anything that reads this before App's
		/// constructor runs gets the Android value, even on iOS.
		/// </summary>
		public static String API_DIGITEKA_MDTK_KEY = "YOUR_ANDROID_MDTK_KEY";

		/// <summary>
		/// App also uses literals equal to these two consts when it sets AD_UNIT_ID, so the two
		/// places must be kept in step by hand.
		/// </summary>
		public const string AD_UNIT_ID_DROID = "YOUR_ANDROID_AD_UNIT_ID";
		public const string AD_UNIT_ID_IOS = "YOUR_IOS_AD_UNIT_ID";
		/// <summary>
		/// Like the media key, the starting value is the Android one until App's constructor picks
		/// the value for the platform.
		/// </summary>
		public static String AD_UNIT_ID = "YOUR_ANDROID_AD_UNIT_ID";

		/// <summary>
		/// These equal HEIGHT_PUB_PORT_MOBILE (50) and HEIGHT_PUB_TABLET (90) further down.
		/// </summary>
		public const int AD_PHONE = 50;
		public const int AD_TABLET = 90;
		/// <summary>
		/// Starts at AD_PHONE; App raises it to AD_TABLET on tablets.
		/// </summary>
		public static int AD_HEIGHT = AD_PHONE;

        public const string API_SERVER_ID = "YOUR_GCM_SENDER_ID";

		public const string CONFIG_UNE = "alune";
		/// <summary>
		/// The string ends with "token=", so the token is appended straight after it.
		/// </summary>
		public const string URL_PUSH = "http://soap.money-portal.example/iPhonePush/join.php?token=";


		public const string URL_STORE = "http://liseuse.reader-host.example/bibliotheque/YOUR_LIBRARY_ID/";
		public const string URL_STORE_BASE = "http://liseuse.reader-host.example";
		public const string QUANTCAST_KEY = "YOUR_QUANTCAST_KEY";
		public const string QUANTCAST_USER_PRIVACY = "Règles de confidentialité";
        public const string QUANTCAST_SEE_USER_PRIVACY = "Voir les règles de confidentialité";
		public const string URL_PRIVACY = "https://corporate.money-portal.example/politique-de-confidentialite.html";

		//Default Parameters
        public const int FONT_SIZE_DEFAULT_TABLET = 24;
		/// <summary>
		/// This is static, unlike the tablet default, so it can be changed at run time. Its
		/// starting value of 15 lies inside the FONT_SIZE_MIN to FONT_SIZE_MAX range of 12 to 34.
		/// </summary>
		public static int FONT_SIZE_DEFAULT = 15;
		public const int FONT_SIZE_MIN = 12;
		public const int FONT_SIZE_MAX = 34;
        public const int TITLE_SIZE_PERCENT_TABLET = 200;
        /// <summary>
        /// Read as a percentage, 130 is 1.3 times a base size and the tablet value of 200 is twice
        /// it.
        /// </summary>
        public static int TITLE_SIZE_PERCENT = 130;
		/// <summary>
		/// In milliseconds; App shows the sponsor page this long before the menu.
		/// </summary>
		public const int GARREVIA_PUB_DURATION = 2900;
		/// <summary>
		/// This is static and can be changed at run time. ROW_HEIGHT_TABLET is 45, which is 1.5
		/// times this value.
		/// </summary>
		public static int ROW_HEIGHT = 30;

		public const string GCM_TOPIC = "/topics/global";
		public const string OPEN_FROM_NOTIF = "OPEN_FROM_NOTIF";

		/// <summary>
		/// This is a static field, not a const, because a Color cannot be a compile-time constant.
		/// Color.FromHex runs once, when the class is first used.
		/// </summary>
		public static Color COLOR_SEPARATOR = Color.FromHex("E0E0E0");

		//CSS variables
		public const string GARREVIA_BLUE_HEX = "00447D";
		/// <summary>
		/// Hex colours are stored without a leading '#'; Color.FromHex accepts this form, as
		/// BACKGROUND_COLOR_HEX shows in GarreviaListPage.
		/// </summary>
		public const string GARREVIA_ORANGE_HEX = "FB9902";
		public const string GARREVIA_GRAY_HEX = "BDBDBD";
		public const string BACKGROUND_COLOR_HEX = "FBFCFA";
		public const string TEXT_COLOR_HEX = "000000";
		public const string LIGHT_GRAY_COLOR_HEX = "D3D3D3";
		public const string WHITE_SILVER_COLOR_HEX = "FEFEFE";
		public const string BACKGROUND_COLOR_PRI = "808080";

        ////Message Constants
        public const string MSG_YT_LIST = "Les dernières vidéos";
		public const string MSG_DOWN_MAG_BT = "Télécharger le dernier magazine";
		public const string MSG_SEE_MORE_BT = "Voir plus";
		/// <summary>
		/// App's offline alert writes the same title and text inline instead of using TITLE_OFFLINE
		/// and MSG_OFFLINE, so a change here does not reach that alert.
		/// </summary>
		public const string MSG_OFFLINE = "Cette application a besoin de connexion internet pour fonctionner";
		public const string MSG_LOADING = "Chargement ...";
		public const string MSG_SAME_THEME = "Articles sur le même thème";
		public const string MSG_PUBLISH_DATE = "Article publié le : ";
		public const string MSG_QUIT_BT = "Valider";
		public const string MSG_CANCEL_BT = "Annuler";
		public const string MSG_EMAIL_BT = "Email";

		//Setting Page
		public const string MSG_SIZE_TEXT_HEADER = "Taille de texte dans l'article";
		public const string MSG_DEFAULT_SIZE_TEXT = "Utiliser la taille par défaut";
		public const string MSG_CHNAGE_SIZE_TEXT = "Changer la taille ";
		public const string MSG_PREVIEW_SIZE_TEXT = "Aperçu de la taille de texte";
		public const string MSG_PUSH_HEADER = "Notifications";
		public const string MSG_PUSH_TEXT = "Réception des alertes";
		public const string MSG_PUSH_TEXT_PARAM = "Je souhaite recevoir des alertes";
		public const string MSG_QUIT_TEXT_PARAM = "Enregistrer les paramètres";

		public const string MSG_SIGNATURE = "Partagé grâce à l'application https://www.money-portal.example";
		public const string MSG_SHARE = "Partager cet article avec :";
		public const string MSG_READ_MAG = "Lire mon magazine";

		public const string MSG_ERR_YT_PLAYER = "Il y avait une erreur d'initialisation du lecteur YouTube";

		//Images
		public const string IMG_SETTING = "setting.png";
		public const string IMG_MENU = "menu.png";
		public const string IMG_HOME = "home.png";
		public const string IMG_VIDEO = "video.png";
		public const string IMG_MAG = "magazine.png";

		public const string IMG_RETRAITE = "retirement.png";
		public const string IMG_ASSURANCE_VIE = "assuranceVie.png";
		public const string IMG_PLACEMENT = "placement.png";
		public const string IMG_IMPOT = "impot.png";
		public const string IMG_ISF = "isf.png";
		/// <summary>
		/// This names the same file as IMG_ISF. The Patrimoine entry in MenuListData uses IMG_ISF.
		/// </summary>
		public const string IMG_PATRIMOINE = "isf.png";
		public const string IMG_IMMOBILIER = "immobilier.png";
		public const string IMG_SUCCESSION = "succession.png";
		public const string IMG_ASSURANCE = "assurance.png";
		public const string IMG_CREDIT = "credit.png";
		public const string IMG_HELP = "help.png";
		public const string IMG_OFFLINE = "offline.png";
		public const string IMG_BANQUE = "banque.png";
		public const string IMG_SOCIAL = "social.png";
		/// <summary>
		/// GarreviaListPage sets this as its navigation bar title icon.
		/// </summary>
		public const string IMG_TITLE_ICON = "titleIcon.png";
		/// <summary>
		/// MenuPage loads this file into its imageMag.
		/// </summary>
		public const string IMG_Mag_DEFAULT = "magdefault.png";
		public const string IMG_CLOSE_PUB = "closeBt.png";
        public const string IMG_PRIVACY = "ic_lock_outline.png";

		//Titles
		public const string TITLE_MENU = "Menu";
		/// <summary>
		/// MenuListData references only TITLE_RETRAITE, TITLE_PATRIMOINE and TITLE_HELP. It writes
		/// the other menu titles as literals that match these values, so renaming a title here
		/// leaves the menu unchanged.
		/// </summary>
		public const string TITLE_HOME = "À la Une";
		public const string TITLE_FIL_ACTU = "Fil d'actualité";
		public const string TITLE_VIDEO = "TV";
		public const string TITLE_MAG = "Librairie";
        public const string TITLE_PRIVACY = "Politique de confidentialité";
		public const string TITLE_OFFLINE = "Hors connexion";
		public const string TITLE_HELP = "Nous contacter";
		public const string TITLE_SETTING = "Paramètres";
		public const string TITLE_RETRAITE = "Retraite";
        public const string TITLE_ASSURANCE_VIE = "Assurance vie";
		public const string TITLE_PLACEMENT = "Placements";
		public const string TITLE_IMPOT = "Impôts";
		/// <summary>
		/// TITLE_ISF has the same text as TITLE_PATRIMOINE.
		/// </summary>
		public const string TITLE_ISF = "Patrimoine";
		public const string TITLE_IMMOBILIER = "Immobilier";
		public const string TITLE_SUCCESSION = "Succession";
		public const string TITLE_ASSURANCE = "Assurance";
		public const string TITLE_CREDIT = "Argent";
		public const string TITLE_BANQUE = "Banque";
		public const string APP_NAME = "ValreLix";
		public const string TITLE_PATRIMOINE = "Patrimoine";

		//WS
		public const string WS_ASSURANCE_VIE  = "toutsurlassurancevie";
		/// <summary>
		/// These codes are the WS_code of MenuItem entries, which GarreviaListPage passes to
		/// getListNews with WS_NB_ARTICLES items per page. Example: after two "Voir plus" taps,
		/// indice is 3, so a pull to refresh asks page 1 for 10 × 3 = 30 items and reloads every
		/// row shown.
		/// </summary>
		public const string WS_RETRAITE = "toutsurlaretraite";
		public const string WS_SUCCESSION = "toutsurlasuccession";
		public const string WS_IMPOT = "toutsurlesimpots";
		public const string WS_ISF = "toutsurlisf";
		public const string WS_PLACEMENT = "toutsurlesplacements";
		public const string WS_IMMOBILIER = "toutsurlimmobilier";
		public const string WS_ASSURANCE = "toutsurlassurance";
		public const string WS_CREDIT = "toutsurlescredits";
		public const string WS_BANQUE = "toutsurlabanqueenligne";
		public const string WS_PATRIMOINE = "toutsurlepatrimoine";
		/// <summary>
		/// Page size of GarreviaListPage.
		/// </summary>
		public const int WS_NB_ARTICLES = 10;
		public const int WS_NB_TH_ART = 3;

		//Constants values
		public const int ROW_HEIGHT_TABLET = 45;
		public const int PADDING_UNE = 10;
		public const int HEADER_HEIGHT = 15;
        public const int SHARE_BT = 25;
		public const int HEIGHT_PUB_PORT_MOBILE = 50;
		public const int WIDTH_PUB_PORT_MOBILE = 320;
		public const int HEIGHT_PUB_LAND_MOBILE = 32;
		public const int WIDTH_PUB_LAND_MOBILE = 480;
		public const int HEIGHT_PUB_TABLET = 90;
		public const int WIDTH_PUB_PORT_TABLET = 768;
		public const int WIDTH_PUB_LAND_TABLET = 1024;
		public const int PADDING_BLOC_UNE = 20;
		/// <summary>
		/// 0.5625 is 9 ÷ 16, so multiplying a width by it gives the height of a 16:9 frame. For
		/// example, a width of 320 gives a height of 180.
		/// </summary>
		public const double SIXTEEN_NINTH = 0.5625;
		public const double WIDTH_SEPARATOR = 0.75;
		public const double MIN_DENSITY = 2.5;
		public const double MIN_TABLET_SCREEN_SIZE = 6.0;
		public const double COEF_TITRE_UNE_TABLET = 1.3;
		public const double COEF_BOOTOM_ARTICLE_TABLET = 1.4;
		public const double COEF_LABEL_PORT_TABLET = 3.0;
		public const double COEF_LABEL_LAND_TABLET = 4.0;
		public const double COEF_LABEL_PORT_MOBILE = 1.1;
		public const double COEF_LABEL_LAND_MOBILE = 3.0;
	}
}
