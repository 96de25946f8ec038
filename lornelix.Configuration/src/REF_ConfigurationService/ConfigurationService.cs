namespace lornelix.Configuration.REF_ConfigurationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConfigurationServiceSoap", Namespace="http://www.vendor.example/Services/Configuration")]
    public class ConfigurationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetConfigOperationCompleted;
        private System.Threading.SendOrPostCallback GetConfigCompressedOperationCompleted;
        private System.Threading.SendOrPostCallback SaveConfigOperationCompleted;
        private System.Threading.SendOrPostCallback SaveConfigCompressedOperationCompleted;
        private System.Threading.SendOrPostCallback IsConfigCurrentOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
		public ConfigurationService() {
			this.Url = lornelix.Configuration.Properties.Settings.Default.Configuration_REF_ConfigurationService_ConfigurationService;
			if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
				this.UseDefaultCredentials = true;
				this.useDefaultCredentialsSetExplicitly = false;
			}
			else {
				this.useDefaultCredentialsSetExplicitly = true;
			}
		}
        
		public new string Url {
			get {
				return base.Url;
			}
			set {
				if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
							&& (this.useDefaultCredentialsSetExplicitly == false)) 
							&& (this.IsLocalFileSystemWebService(value) == false))) {
					base.UseDefaultCredentials = false;
				}
				base.Url = value;
			}
		}
        
		public new bool UseDefaultCredentials {
			get {
				return base.UseDefaultCredentials;
			}
			set {
				base.UseDefaultCredentials = value;
				this.useDefaultCredentialsSetExplicitly = true;
			}
		}
        
        public event GetConfigCompletedEventHandler GetConfigCompleted;
        
        public event GetConfigCompressedCompletedEventHandler GetConfigCompressedCompleted;
        
        public event SaveConfigCompletedEventHandler SaveConfigCompleted;
        
        public event SaveConfigCompressedCompletedEventHandler SaveConfigCompressedCompleted;
        
        public event IsConfigCurrentCompletedEventHandler IsConfigCurrentCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/Services/Configuration/GetConfig", RequestNamespace="http://www.vendor.example/Services/Configuration", ResponseNamespace="http://www.vendor.example/Services/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConfig(string ConfigId, string ProductName, long LicneceId, string Version) {
            object[] results = this.Invoke("GetConfig", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConfig(string ConfigId, string ProductName, long LicneceId, string Version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConfig", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetConfigAsync(string ConfigId, string ProductName, long LicneceId, string Version) {
            this.GetConfigAsync(ConfigId, ProductName, LicneceId, Version, null);
        }
        
        public void GetConfigAsync(string ConfigId, string ProductName, long LicneceId, string Version, object userState) {
            if ((this.GetConfigOperationCompleted == null)) {
                this.GetConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfigOperationCompleted);
            }
            this.InvokeAsync("GetConfig", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version}, this.GetConfigOperationCompleted, userState);
        }
        
        private void OnGetConfigOperationCompleted(object arg) {
            if ((this.GetConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConfigCompleted(this, new GetConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [lornelix.Web.SoapExtensions.BZip2CompressionSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/Services/Configuration/GetConfigCompressed", RequestNamespace="http://www.vendor.example/Services/Configuration", ResponseNamespace="http://www.vendor.example/Services/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConfigCompressed(string ConfigId, string ProductName, long LicneceId, string Version) {
            object[] results = this.Invoke("GetConfigCompressed", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetConfigCompressed(string ConfigId, string ProductName, long LicneceId, string Version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConfigCompressed", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetConfigCompressed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetConfigCompressedAsync(string ConfigId, string ProductName, long LicneceId, string Version) {
            this.GetConfigCompressedAsync(ConfigId, ProductName, LicneceId, Version, null);
        }
        
        public void GetConfigCompressedAsync(string ConfigId, string ProductName, long LicneceId, string Version, object userState) {
            if ((this.GetConfigCompressedOperationCompleted == null)) {
                this.GetConfigCompressedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfigCompressedOperationCompleted);
            }
            this.InvokeAsync("GetConfigCompressed", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version}, this.GetConfigCompressedOperationCompleted, userState);
        }
        
        private void OnGetConfigCompressedOperationCompleted(object arg) {
            if ((this.GetConfigCompressedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConfigCompressedCompleted(this, new GetConfigCompressedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/Services/Configuration/SaveConfig", RequestNamespace="http://www.vendor.example/Services/Configuration", ResponseNamespace="http://www.vendor.example/Services/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveConfig(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config) {
            this.Invoke("SaveConfig", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        config});
        }
        
        public System.IAsyncResult BeginSaveConfig(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveConfig", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        config}, callback, asyncState);
        }
        
        public void EndSaveConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SaveConfigAsync(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config) {
            this.SaveConfigAsync(ConfigId, ProductName, LicneceId, Version, config, null);
        }
        
        public void SaveConfigAsync(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config, object userState) {
            if ((this.SaveConfigOperationCompleted == null)) {
                this.SaveConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveConfigOperationCompleted);
            }
            this.InvokeAsync("SaveConfig", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        config}, this.SaveConfigOperationCompleted, userState);
        }
        
        private void OnSaveConfigOperationCompleted(object arg) {
            if ((this.SaveConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/Services/Configuration/SaveConfigCompressed", RequestNamespace="http://www.vendor.example/Services/Configuration", ResponseNamespace="http://www.vendor.example/Services/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [lornelix.Web.SoapExtensions.BZip2CompressionSoapExtensionAttribute()]
        public void SaveConfigCompressed(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config) {
            this.Invoke("SaveConfigCompressed", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        config});
        }
        
        public System.IAsyncResult BeginSaveConfigCompressed(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveConfigCompressed", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        config}, callback, asyncState);
        }
        
        public void EndSaveConfigCompressed(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SaveConfigCompressedAsync(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config) {
            this.SaveConfigCompressedAsync(ConfigId, ProductName, LicneceId, Version, config, null);
        }
        
        public void SaveConfigCompressedAsync(string ConfigId, string ProductName, long LicneceId, string Version, System.Data.DataSet config, object userState) {
            if ((this.SaveConfigCompressedOperationCompleted == null)) {
                this.SaveConfigCompressedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveConfigCompressedOperationCompleted);
            }
            this.InvokeAsync("SaveConfigCompressed", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        config}, this.SaveConfigCompressedOperationCompleted, userState);
        }
        
        private void OnSaveConfigCompressedOperationCompleted(object arg) {
            if ((this.SaveConfigCompressedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveConfigCompressedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/Services/Configuration/IsConfigCurrent", RequestNamespace="http://www.vendor.example/Services/Configuration", ResponseNamespace="http://www.vendor.example/Services/Configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsConfigCurrent(string ConfigId, string ProductName, long LicneceId, string Version, string MD5Hash) {
            object[] results = this.Invoke("IsConfigCurrent", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        MD5Hash});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsConfigCurrent(string ConfigId, string ProductName, long LicneceId, string Version, string MD5Hash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsConfigCurrent", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        MD5Hash}, callback, asyncState);
        }
        
        public bool EndIsConfigCurrent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsConfigCurrentAsync(string ConfigId, string ProductName, long LicneceId, string Version, string MD5Hash) {
            this.IsConfigCurrentAsync(ConfigId, ProductName, LicneceId, Version, MD5Hash, null);
        }
        
        public void IsConfigCurrentAsync(string ConfigId, string ProductName, long LicneceId, string Version, string MD5Hash, object userState) {
            if ((this.IsConfigCurrentOperationCompleted == null)) {
                this.IsConfigCurrentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsConfigCurrentOperationCompleted);
            }
            this.InvokeAsync("IsConfigCurrent", new object[] {
                        ConfigId,
                        ProductName,
                        LicneceId,
                        Version,
                        MD5Hash}, this.IsConfigCurrentOperationCompleted, userState);
        }
        
        private void OnIsConfigCurrentOperationCompleted(object arg) {
            if ((this.IsConfigCurrentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsConfigCurrentCompleted(this, new IsConfigCurrentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
		public new void CancelAsync(object userState) {
			base.CancelAsync(userState);
		}
        
		private bool IsLocalFileSystemWebService(string url) {
			if (((url == null) 
						|| url.Equals(string.Empty))) {
				return false;
			}
			System.Uri wsUri = new System.Uri(url);
			if (((wsUri.Port >= 1024) 
						&& string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)) {
				return true;
			}
			return false;
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetConfigCompletedEventHandler(object sender, GetConfigCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetConfigCompressedCompletedEventHandler(object sender, GetConfigCompressedCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SaveConfigCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void SaveConfigCompressedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void IsConfigCurrentCompletedEventHandler(object sender, IsConfigCurrentCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetConfigCompressedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetConfigCompressedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsConfigCurrentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsConfigCurrentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
