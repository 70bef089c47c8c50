#pragma warning disable 1591

namespace ValreLix {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IphoneToutsurSoap", Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class IphoneToutsur : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public IphoneToutsur() {

            this.Url = "http://soap.newsportal.example/IphoneToutsur/IphoneToutsurhtmlFLR.php/?deviceId=" + App.DeviceId + "&device=" + App.DeviceModel;
        }

        public IphoneToutsur(string url) {

			this.Url = url;
        }

        // newsList and nnewsList (unused) get their own response element names: the client's constructor rejects
        // three methods sharing newsListResponse, which stays nnewsListFLR's.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/newsList", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseElementName="newsListResponse_newsList", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int newsList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] newsListRequest newsListRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out newsListReturn[] newsListReturn) {
            object[] results = this.Invoke("newsList", new object[] {
                        newsListRequest});
            description_erreur = ((string)(results[1]));
            newsListReturn = ((newsListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginnewsList(newsListRequest newsListRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("newsList", new object[] {
                        newsListRequest}, callback, asyncState);
        }

        public int EndnewsList(System.IAsyncResult asyncResult, out string description_erreur, out newsListReturn[] newsListReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            newsListReturn = ((newsListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/nnewsList", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseElementName="newsListResponse_nnewsList", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nnewsList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] nnewsListRequest nnewsListRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out newsListReturn[] newsListReturn) {
            object[] results = this.Invoke("nnewsList", new object[] {
                        nnewsListRequest});
            description_erreur = ((string)(results[1]));
            newsListReturn = ((newsListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginnnewsList(nnewsListRequest nnewsListRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nnewsList", new object[] {
                        nnewsListRequest}, callback, asyncState);
        }

        public int EndnnewsList(System.IAsyncResult asyncResult, out string description_erreur, out newsListReturn[] newsListReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            newsListReturn = ((newsListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/nnewsListFLR", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseElementName="newsListResponse", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nnewsListFLR([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] nnewsListRequestFLR nnewsListRequestFLR, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out newsListReturn[] newsListReturn) {
            object[] results = this.Invoke("nnewsListFLR", new object[] {
                        nnewsListRequestFLR});
            description_erreur = ((string)(results[1]));
            newsListReturn = ((newsListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginnnewsListFLR(nnewsListRequestFLR nnewsListRequestFLR, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nnewsListFLR", new object[] {
                        nnewsListRequestFLR}, callback, asyncState);
        }

        public int EndnnewsListFLR(System.IAsyncResult asyncResult, out string description_erreur, out newsListReturn[] newsListReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            newsListReturn = ((newsListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/getUne", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getUne([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getUneRequest getUneRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out getUneReturn[] getUneReturn) {
            object[] results = this.Invoke("getUne", new object[] {
                        getUneRequest});
            description_erreur = ((string)(results[1]));
            getUneReturn = ((getUneReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetUne(getUneRequest getUneRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUne", new object[] {
                        getUneRequest}, callback, asyncState);
        }

        public int EndgetUne(System.IAsyncResult asyncResult, out string description_erreur, out getUneReturn[] getUneReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            getUneReturn = ((getUneReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/getInterview", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getInterview([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getInterviewRequest getInterviewRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out getInterviewReturn[] getInterviewReturn) {
            object[] results = this.Invoke("getInterview", new object[] {
                        getInterviewRequest});
            description_erreur = ((string)(results[1]));
            getInterviewReturn = ((getInterviewReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetInterview(getInterviewRequest getInterviewRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getInterview", new object[] {
                        getInterviewRequest}, callback, asyncState);
        }

        public int EndgetInterview(System.IAsyncResult asyncResult, out string description_erreur, out getInterviewReturn[] getInterviewReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            getInterviewReturn = ((getInterviewReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/getDossier", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getDossier([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getDossierRequest getDossierRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out getDossierReturn[] getDossierReturn) {
            object[] results = this.Invoke("getDossier", new object[] {
                        getDossierRequest});
            description_erreur = ((string)(results[1]));
            getDossierReturn = ((getDossierReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetDossier(getDossierRequest getDossierRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDossier", new object[] {
                        getDossierRequest}, callback, asyncState);
        }

        public int EndgetDossier(System.IAsyncResult asyncResult, out string description_erreur, out getDossierReturn[] getDossierReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            getDossierReturn = ((getDossierReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/getOutils", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getOutils([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getOutilsRequest getOutilsRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out getUneReturn[] getUneReturn) {
            object[] results = this.Invoke("getOutils", new object[] {
                        getOutilsRequest});
            description_erreur = ((string)(results[1]));
            getUneReturn = ((getUneReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetOutils(getOutilsRequest getOutilsRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOutils", new object[] {
                        getOutilsRequest}, callback, asyncState);
        }

        public int EndgetOutils(System.IAsyncResult asyncResult, out string description_erreur, out getUneReturn[] getUneReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            getUneReturn = ((getUneReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/newsPlusLusList", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int newsPlusLusList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] newsPlusLusListRequest newsPlusLusListRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out newsPlusLusListReturn[] newsPlusLusListReturn) {
            object[] results = this.Invoke("newsPlusLusList", new object[] {
                        newsPlusLusListRequest});
            description_erreur = ((string)(results[1]));
            newsPlusLusListReturn = ((newsPlusLusListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginnewsPlusLusList(newsPlusLusListRequest newsPlusLusListRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("newsPlusLusList", new object[] {
                        newsPlusLusListRequest}, callback, asyncState);
        }

        public int EndnewsPlusLusList(System.IAsyncResult asyncResult, out string description_erreur, out newsPlusLusListReturn[] newsPlusLusListReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            newsPlusLusListReturn = ((newsPlusLusListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/siteList", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int siteList([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] siteListRequest siteListRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out siteListReturn[] siteListReturn) {
            object[] results = this.Invoke("siteList", new object[] {
                        siteListRequest});
            description_erreur = ((string)(results[1]));
            siteListReturn = ((siteListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BeginsiteList(siteListRequest siteListRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("siteList", new object[] {
                        siteListRequest}, callback, asyncState);
        }

        public int EndsiteList(System.IAsyncResult asyncResult, out string description_erreur, out siteListReturn[] siteListReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            siteListReturn = ((siteListReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/info", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int info([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] infoRequest infoRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out infoReturn[] infoReturn) {
            object[] results = this.Invoke("info", new object[] {
                        infoRequest});
            description_erreur = ((string)(results[1]));
            infoReturn = ((infoReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult Begininfo(infoRequest infoRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("info", new object[] {
                        infoRequest}, callback, asyncState);
        }

        public int Endinfo(System.IAsyncResult asyncResult, out string description_erreur, out infoReturn[] infoReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            infoReturn = ((infoReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/pub", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pub([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] pubRequest pubRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out pubReturn[] pubReturn) {
            object[] results = this.Invoke("pub", new object[] {
                        pubRequest});
            description_erreur = ((string)(results[1]));
            pubReturn = ((pubReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult Beginpub(pubRequest pubRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pub", new object[] {
                        pubRequest}, callback, asyncState);
        }

        public int Endpub(System.IAsyncResult asyncResult, out string description_erreur, out pubReturn[] pubReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            pubReturn = ((pubReturn[])(results[2]));
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap.vendor.example/IphoneToutsur/getPub", RequestNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", ResponseNamespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("code_erreur", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getPub([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] getPubRequest getPubRequest, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string description_erreur, [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] out getPubReturn[] getPubReturn) {
            object[] results = this.Invoke("getPub", new object[] {
                        getPubRequest});
            description_erreur = ((string)(results[1]));
            getPubReturn = ((getPubReturn[])(results[2]));
            return ((int)(results[0]));
        }

        public System.IAsyncResult BegingetPub(getPubRequest getPubRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPub", new object[] {
                        getPubRequest}, callback, asyncState);
        }

        public int EndgetPub(System.IAsyncResult asyncResult, out string description_erreur, out getPubReturn[] getPubReturn) {
            object[] results = this.EndInvoke(asyncResult);
            description_erreur = ((string)(results[1]));
            getPubReturn = ((getPubReturn[])(results[2]));
            return ((int)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class nnewsListRequestFLR {

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string site;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int nbarticle;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string device;
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class infoRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class infoReturn {

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string info;
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class pubRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class pubReturn {

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chemin_image;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string chemin_image_tablette;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lien;
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class newsListRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class nnewsListRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class getUneRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class getInterviewRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class getDossierRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class getOutilsRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class newsPlusLusListRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class siteListRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class siteListReturn {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class getPubRequest {
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.vendor.example/IphoneToutsur/IphoneToutsur")]
    public class getPubReturn {
    }
}

#pragma warning restore 1591
