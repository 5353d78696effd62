/*
 * Carries a print job's document name and method string to PrintManager's event subscribers.
 * PrinterName is set only by the three-argument constructor and stays null otherwise.
 */
using System;

namespace CLIP.eForm.Viewer
{
    class eFormPrintEventArgs : EventArgs
    {
		public eFormPrintEventArgs(string docName, string method)
        {
            this.DocumentName = docName;
			this.PrintMethod = method;
        }

        public eFormPrintEventArgs(string docName, string method, string printerName)
        {
            this.DocumentName = docName;
            this.PrintMethod = method;
            this.PrinterName = printerName;
        }

		public string DocumentName { get; set; }
		public string PrintMethod { get; set; }
        public string PrinterName { get; set; }
    }
}
