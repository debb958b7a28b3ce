/*
 * Hosts a WPF list inside this WinForms form through an ElementHost and passes its events on. The
 * constructor keeps the shared Contatto instance and hooks the list's SelectionChanged. Each time
 * the form becomes visible the list is bound to contatto.MyPhoneBook.ContactList, and
 * releaseDataBinding unbinds it. List selections and the two buttons are forwarded as events, each
 * raised only when a handler is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace contatto
{
    /// <summary>
    /// Lists the phone book's contacts in the WPF MainControl; the list is read again each time
    /// the view is shown. Picking a contact raises OnSelectionChanged with the WPF ListBox as sender.
    /// </summary>
    public class FormPhoneBook : Form
    {
        public delegate void OnButtonBackHandler();
        public delegate void SelectionChangedHandler(object sender, System.Windows.Controls.SelectionChangedEventArgs e);
        public delegate void OnViewContactHandler(object sender, Contact myContact);
        public delegate void OnViewNewContactFormHandler();
        public event OnButtonBackHandler OnButtonBackClick;
        public event SelectionChangedHandler OnSelectionChanged;
        public event OnViewContactHandler OnViewContact;
        public event OnViewNewContactFormHandler OnViewNewContactForm;

        /// <summary>
        /// Shared application object, used here only to reach its phone book.
        /// </summary>
        private Contatto contatto;

        private IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        private MyWpfControlLibrary.MainControl mainControl;
        private Panel panelButtons;
        private Button buttonNewContact;
        private Button buttonBack;

        public FormPhoneBook(Contatto contatto)
        {
            InitializeComponent();
            this.contatto = contatto;
            // Each item is shown by its LastName property.
            mainControl.MyListBox.DisplayMemberPath = "LastName";
            mainControl.MyListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(myListBox_SelectionChanged);
        }

        /// <summary>
        /// Lets go of the shown contacts, e.g. before a phone book import replaces MyPhoneBook.
        /// </summary>
        public void releaseDataBinding()
        {
            // The list stays empty until the form is shown again and VisibleChanged binds it once
            // more.
            mainControl.MyListBox.ItemsSource = null;
        }

        private void FormPhoneBook_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                mainControl.MyListBox.ItemsSource = contatto.MyPhoneBook.ContactList ?? new Contact[0];
        }

        /// <summary>
        /// The WPF sender and arguments are passed on unchanged; subscribers read the chosen
        /// contact from them.
        /// </summary>
        private void myListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged(sender, e);
        }

        private void buttonNewContact_Click(object sender, EventArgs e)
        {
            if (OnViewNewContactForm != null)
                OnViewNewContactForm();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (OnButtonBackClick != null)
                OnButtonBackClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.mainControl = new MyWpfControlLibrary.MainControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonNewContact = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Name = "elementHost";
            this.elementHost.Child = this.mainControl;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonNewContact);
            this.panelButtons.Controls.Add(this.buttonBack);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(301, 64);
            // 
            // buttonNewContact
            // 
            this.buttonNewContact.BackColor = System.Drawing.Color.FromArgb(151, 78, 1);
            this.buttonNewContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNewContact.Location = new System.Drawing.Point(10, 10);
            this.buttonNewContact.Name = "buttonNewContact";
            this.buttonNewContact.Size = new System.Drawing.Size(135, 44);
            this.buttonNewContact.Text = "New contact";
            this.buttonNewContact.UseVisualStyleBackColor = false;
            this.buttonNewContact.Click += new System.EventHandler(this.buttonNewContact_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBack.Location = new System.Drawing.Point(156, 10);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(135, 44);
            this.buttonBack.Text = "Back";
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // FormPhoneBook
            // 
            this.BackColor = System.Drawing.Color.FromArgb(39, 37, 38);
            this.ClientSize = new System.Drawing.Size(301, 600);
            this.Controls.Add(this.elementHost);
            this.Controls.Add(this.panelButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPhoneBook";
            this.Text = "FormPhoneBook";
            this.VisibleChanged += new System.EventHandler(this.FormPhoneBook_VisibleChanged);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
