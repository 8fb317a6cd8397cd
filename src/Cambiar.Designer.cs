namespace Digitalizador
{
    partial class Cambiar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lFarmacia = new System.Windows.Forms.Label();
            this.txtFarmacia = new System.Windows.Forms.TextBox();
            this.lPresentacion = new System.Windows.Forms.Label();
            this.txtPresentacion = new System.Windows.Forms.TextBox();
            this.lLote = new System.Windows.Forms.Label();
            this.txtLote = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lFarmacia
            // 
            this.lFarmacia.Location = new System.Drawing.Point(12, 15);
            this.lFarmacia.Name = "lFarmacia";
            this.lFarmacia.Size = new System.Drawing.Size(90, 20);
            this.lFarmacia.Text = "Farmacia";
            // 
            // txtFarmacia
            // 
            this.txtFarmacia.Location = new System.Drawing.Point(110, 12);
            this.txtFarmacia.Name = "txtFarmacia";
            this.txtFarmacia.Size = new System.Drawing.Size(150, 20);
            this.txtFarmacia.TabIndex = 0;
            // 
            // lPresentacion
            // 
            this.lPresentacion.Location = new System.Drawing.Point(12, 45);
            this.lPresentacion.Name = "lPresentacion";
            this.lPresentacion.Size = new System.Drawing.Size(90, 20);
            this.lPresentacion.Text = "Presentacion";
            // 
            // txtPresentacion
            // 
            this.txtPresentacion.Location = new System.Drawing.Point(110, 42);
            this.txtPresentacion.Name = "txtPresentacion";
            this.txtPresentacion.Size = new System.Drawing.Size(150, 20);
            this.txtPresentacion.TabIndex = 1;
            // 
            // lLote
            // 
            this.lLote.Location = new System.Drawing.Point(12, 75);
            this.lLote.Name = "lLote";
            this.lLote.Size = new System.Drawing.Size(90, 20);
            this.lLote.Text = "Lote";
            // 
            // txtLote
            // 
            this.txtLote.Location = new System.Drawing.Point(110, 72);
            this.txtLote.Name = "txtLote";
            this.txtLote.Size = new System.Drawing.Size(150, 20);
            this.txtLote.TabIndex = 2;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(110, 105);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(150, 30);
            this.btnGuardar.TabIndex = 3;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // Cambiar
            // 
            this.AcceptButton = this.btnGuardar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 147);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtLote);
            this.Controls.Add(this.lLote);
            this.Controls.Add(this.txtPresentacion);
            this.Controls.Add(this.lPresentacion);
            this.Controls.Add(this.txtFarmacia);
            this.Controls.Add(this.lFarmacia);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cambiar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cambiar lote";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lFarmacia;
        private System.Windows.Forms.TextBox txtFarmacia;
        private System.Windows.Forms.Label lPresentacion;
        private System.Windows.Forms.TextBox txtPresentacion;
        private System.Windows.Forms.Label lLote;
        private System.Windows.Forms.TextBox txtLote;
        private System.Windows.Forms.Button btnGuardar;
    }
}
