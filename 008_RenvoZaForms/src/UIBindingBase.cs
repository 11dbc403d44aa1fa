/*
 * Implements IUIBinding as a base for binding models: errors are kept in a dictionary keyed by
 * property name, and AddError and RemoveError update it and raise OnChangeError only when the
 * combined Error text changes. The model wraps itself in its own BindingSource, and calling
 * ResetCurrentItem on that wrapper makes bound controls re-read values and error text. That
 * refresh happens when the optional data source's current item changes and after errors are reset.
 * ResetErrors writes every writable public property back to itself, so any validation in the
 * setters runs again.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RenvoZa.Forms {
    public abstract class UIBindingBase : IUIBinding {
        public UIBindingBase() {
            // Binds to this object itself, so controls bound to BindingSource read this model's
            // properties and its IDataErrorInfo errors.
            this.bindingSource = new BindingSource(this, "");
        }

        public UIBindingBase(BindingSource dataSource) {
            this.dataSource = dataSource;
            // Only this constructor subscribes to CurrentChanged; the DataSource setter assigns
            // the field and attaches no handler.
            this.dataSource.CurrentChanged += new EventHandler(dataSource_CurrentChanged);
            this.bindingSource = new BindingSource(this, "");
        }

        /// <summary>
        /// UI表示に対応したデータ源
        /// </summary>
        public BindingSource DataSource {
            get { return this.dataSource; }
            set { this.dataSource = value; }
        }

        public BindingSource BindingSource {
            get { return this.bindingSource; }
        }

        #region IDataErrorInfo メンバ
        public virtual bool HasErrors {
            get { return !(this.errors.Count == 0); }
        }
        public string Error {
            // Returns the single summary from GetErrorMessage rather than the individual messages,
            // or null when the dictionary is empty.
            get { return HasErrors ? this.GetErrorMessage() : null; }
        }
        public string this[string propertyName] {
            // Null tells the binding framework that this property has no error.
            get { return this.errors.ContainsKey(propertyName) ? this.errors[propertyName] : null; }
        }

        /// <summary>
        /// エラー情報リセットメソッド
        /// </summary>
        public void ResetErrors() {
            // Revalidation runs first so that the refresh in NoticeChangedData shows the new error
            // state.
            this.OnResetErrors();
            this.NoticeChangedData();
        }
        #endregion

        /// <summary>
        /// UIBindingをリセットします。
        /// </summary>
        public void ResetUIBinding() {
            if (!ReferenceEquals(this.bindingSource, null)) {
                this.bindingSource.ResetCurrentItem();
            }
        }

        /// <summary>
        /// データエラー発生時に呼ばれるイベントハンドラ
        /// </summary>
        public event EventHandler OnChangeError;

        /// <summary>
        /// EventHandler OnChangeErrorを呼び出します。
        /// </summary>
        protected void UpdateError() {
            // Compares against the last Error text raised. Adding a second error leaves Error at
            // the same summary, so nothing fires, while removing the last error turns it to null
            // and fires. With no subscribers, saveError is not updated.
            if (!ReferenceEquals(this.OnChangeError, null) && this.Error != this.saveError) {
                this.saveError = this.Error;
                this.OnChangeError(this, new EventArgs());
            }
        }

        /// <summary>
        /// Errorを設定します。
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="errorMessage"></param>
        protected void AddError(string propertyName, string errorMessage) {
            // Indexer assignment replaces an earlier message for the same property instead of
            // throwing on a duplicate key.
            this.errors[propertyName] = errorMessage;
            this.UpdateError();
        }

        /// <summary>
        /// Errorを削除します。
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RemoveError(string propertyName) {
            // Removing an absent key does nothing to the dictionary; UpdateError still runs but
            // raises nothing unless Error changed.
            this.errors.Remove(propertyName);
            this.UpdateError();
        }

        #region プライベート変数

        protected BindingSource dataSource;

        protected BindingSource bindingSource;

        protected Dictionary<string, string> errors = new Dictionary<string, string>();

        /// <summary>
        /// buffer for Error...
        /// </summary>
        private string saveError;

        #endregion

        #region プライベートメソッド

        private void dataSource_CurrentChanged(object sender, EventArgs e) {
            this.NoticeChangedData();
        }

        /// <summary>
        /// エラー情報のリセット
        /// </summary>
        protected virtual void OnResetErrors() {
            // GetType gives the runtime type, so this covers public properties declared on derived
            // classes as well, including the writable DataSource, which is assigned to itself.
            foreach (PropertyInfo info in this.GetType().GetProperties()) {
                if (info.CanWrite) {
                    object value = info.GetValue(this, null);
                    info.SetValue(this, value, null);
                }
            }
        }

        protected virtual void NoticeChangedData() {
            if (!ReferenceEquals(this.bindingSource, null)) {
                this.bindingSource.ResetCurrentItem();
            }
        }

        /// <summary>
        /// エラーメッセージを取得します。
        /// </summary>
        /// <returns></returns>
        protected virtual string GetErrorMessage() {
            // Derived classes override this to supply a different summary text.
            return "入力に空白または誤りがあります。";
        }
        #endregion
    }
}
