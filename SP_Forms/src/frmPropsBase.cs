/*
 * Provides a borderless base property page bound to a Schody2D object. Subclasses list their
 * panels through GetPanelNames, and DockForms turns each key into a child property form, docks it
 * hidden inside this form and records its starting size. SetData later replaces the bound object
 * here and passes it on to every docked child that is itself a frmPropsBase, so nested pages share
 * the same data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldeFen;
using GarbeLor;
using SP_Presentation;

namespace SP_Forms
{
    public class frmPropsBase : Form, IDockableForm
    {
        protected List<Size> liFormDefSizes = new List<Size>();
        protected string myDefaultName = "";
        protected List<Form> liDockedForms = new List<Form>();

        public frmPropsBase(Schody2D myData)
        {
            InitializeComponent();
            data = myData;
        }

        /// <summary>
        /// Returns no entries by default, so DockForms adds nothing unless a subclass overrides
        /// this; each entry's Key names the panel and its Value becomes the child form's caption.
        /// </summary>
        protected virtual List<DictionaryEntry> GetPanelNames()
        {
            var li = new List<DictionaryEntry>();
            return li;
        }

        protected virtual void DockForms()
        {
            var li = GetPanelNames();
            Form myForm = null;
            foreach (DictionaryEntry de in li)
            {
                switch (de.Key.ToString())
                {
                    case "panTekst":
                        myForm = new frmPropsOpis_BlokTekstowy(data);
                        break;
                    case "panNumeracja":
                        myForm = new frmPropsOpis_Numeracja(data);
                        break;
                }
                myForm.Name = de.Key.ToString();
                myForm.Text = de.Value.ToString();
                // Sizes are appended in the same loop pass as liDockedForms, so index i in both
                // lists refers to the same child form.
                liFormDefSizes.Add(myForm.Size);
                cUtilities.DockWinInControl(myForm, this);
                myForm.Visible = false;
                liDockedForms.Add(myForm);
            }
        }

        public virtual void DoPage()
        {
        }

        private EventHandler changedHandler;
        protected Schody2D data;
        protected Size myDefaultSize;

        public Size GetDefaultSize()
        {
            return myDefaultSize;
        }

        public string GetDefaultName()
        {
            return myDefaultName;
        }

        /// <summary>
        /// Routes interface calls to the virtual DoPage, so a subclass override also runs when the
        /// page is reached through IDockableForm.
        /// </summary>
        void IDockableForm.DoPage()
        {
            DoPage();
        }

        public event EventHandler Changed
        {
            add { changedHandler += value; }
            remove { changedHandler -= value; }
        }

        public Schody2D GetData()
        {
            return data;
        }

        public void SetData(Schody2D value)
        {
            data = value;
            foreach (Form myForm in liDockedForms)
            {
                if (myForm is frmPropsBase)
                {
                    // Each child is updated in its own try block, so one that throws does not stop
                    // the others from receiving the new data.
                    try
                    {
                        ((IDockableForm)myForm).SetData(value);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // frmPropsBase
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 264);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmPropsBase";
            this.Text = "frmPropsBase";

            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
    }
}
