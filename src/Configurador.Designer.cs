namespace Digitalizador
{
    partial class Configurador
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
            this.lConfigurador = new System.Windows.Forms.Label();
            this.lConvenio = new System.Windows.Forms.Label();
            this.txtConvenio = new System.Windows.Forms.TextBox();
            this.lFarmacia = new System.Windows.Forms.Label();
            this.txtFarmacia = new System.Windows.Forms.TextBox();
            this.lPresentacion = new System.Windows.Forms.Label();
            this.txtPresentacion = new System.Windows.Forms.TextBox();
            this.lLote = new System.Windows.Forms.Label();
            this.txtLote = new System.Windows.Forms.TextBox();
            this.lPlan = new System.Windows.Forms.Label();
            this.txtPlan = new System.Windows.Forms.TextBox();
            this.lAnio = new System.Windows.Forms.Label();
            this.txtAnio = new System.Windows.Forms.TextBox();
            this.lMes = new System.Windows.Forms.Label();
            this.txtMes = new System.Windows.Forms.TextBox();
            this.lCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lConfigurador
            // 
            this.lConfigurador.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lConfigurador.Location = new System.Drawing.Point(12, 7);
            this.lConfigurador.Name = "lConfigurador";
            this.lConfigurador.Size = new System.Drawing.Size(220, 21);
            this.lConfigurador.Text = "Datos del Lote";
            // 
            // lConvenio
            // 
            this.lConvenio.Location = new System.Drawing.Point(12, 40);
            this.lConvenio.Name = "lConvenio";
            this.lConvenio.Size = new System.Drawing.Size(200, 18);
            this.lConvenio.Text = "Convenio";
            // 
            // txtConvenio
            // 
            this.txtConvenio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConvenio.Location = new System.Drawing.Point(12, 58);
            this.txtConvenio.Name = "txtConvenio";
            this.txtConvenio.Size = new System.Drawing.Size(220, 26);
            this.txtConvenio.TabIndex = 0;
            // 
            // lFarmacia
            // 
            this.lFarmacia.Location = new System.Drawing.Point(12, 90);
            this.lFarmacia.Name = "lFarmacia";
            this.lFarmacia.Size = new System.Drawing.Size(200, 18);
            this.lFarmacia.Text = "Farmacia";
            // 
            // txtFarmacia
            // 
            this.txtFarmacia.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFarmacia.Location = new System.Drawing.Point(12, 108);
            this.txtFarmacia.Name = "txtFarmacia";
            this.txtFarmacia.Size = new System.Drawing.Size(220, 26);
            this.txtFarmacia.TabIndex = 1;
            // 
            // lPresentacion
            // 
            this.lPresentacion.Location = new System.Drawing.Point(12, 140);
            this.lPresentacion.Name = "lPresentacion";
            this.lPresentacion.Size = new System.Drawing.Size(200, 18);
            this.lPresentacion.Text = "Presentacion";
            // 
            // txtPresentacion
            // 
            this.txtPresentacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPresentacion.Location = new System.Drawing.Point(12, 158);
            this.txtPresentacion.Name = "txtPresentacion";
            this.txtPresentacion.Size = new System.Drawing.Size(220, 26);
            this.txtPresentacion.TabIndex = 2;
            // 
            // lLote
            // 
            this.lLote.Location = new System.Drawing.Point(12, 190);
            this.lLote.Name = "lLote";
            this.lLote.Size = new System.Drawing.Size(200, 18);
            this.lLote.Text = "Lote";
            // 
            // txtLote
            // 
            this.txtLote.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLote.Location = new System.Drawing.Point(12, 208);
            this.txtLote.Name = "txtLote";
            this.txtLote.Size = new System.Drawing.Size(220, 26);
            this.txtLote.TabIndex = 3;
            // 
            // lPlan
            // 
            this.lPlan.Location = new System.Drawing.Point(12, 240);
            this.lPlan.Name = "lPlan";
            this.lPlan.Size = new System.Drawing.Size(200, 18);
            this.lPlan.Text = "Plan";
            // 
            // txtPlan
            // 
            this.txtPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlan.Location = new System.Drawing.Point(12, 258);
            this.txtPlan.Name = "txtPlan";
            this.txtPlan.Size = new System.Drawing.Size(220, 26);
            this.txtPlan.TabIndex = 4;
            // 
            // lAnio
            // 
            this.lAnio.Location = new System.Drawing.Point(12, 290);
            this.lAnio.Name = "lAnio";
            this.lAnio.Size = new System.Drawing.Size(200, 18);
            this.lAnio.Text = "Año";
            // 
            // txtAnio
            // 
            this.txtAnio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnio.Location = new System.Drawing.Point(12, 308);
            this.txtAnio.Name = "txtAnio";
            this.txtAnio.Size = new System.Drawing.Size(220, 26);
            this.txtAnio.TabIndex = 5;
            // 
            // lMes
            // 
            this.lMes.Location = new System.Drawing.Point(12, 340);
            this.lMes.Name = "lMes";
            this.lMes.Size = new System.Drawing.Size(200, 18);
            this.lMes.Text = "Mes";
            // 
            // txtMes
            // 
            this.txtMes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMes.Location = new System.Drawing.Point(12, 358);
            this.txtMes.Name = "txtMes";
            this.txtMes.Size = new System.Drawing.Size(220, 26);
            this.txtMes.TabIndex = 6;
            // 
            // lCantidad
            // 
            this.lCantidad.Location = new System.Drawing.Point(12, 390);
            this.lCantidad.Name = "lCantidad";
            this.lCantidad.Size = new System.Drawing.Size(200, 18);
            this.lCantidad.Text = "Cantidad de recetas";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidad.Location = new System.Drawing.Point(12, 408);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(220, 26);
            this.txtCantidad.TabIndex = 7;
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnAceptar.FlatAppearance.BorderSize = 0;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.ForeColor = System.Drawing.Color.White;
            this.btnAceptar.Location = new System.Drawing.Point(12, 445);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(220, 45);
            this.btnAceptar.TabIndex = 8;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // Configurador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 609);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtConvenio);
            this.Controls.Add(this.lConvenio);
            this.Controls.Add(this.txtFarmacia);
            this.Controls.Add(this.lFarmacia);
            this.Controls.Add(this.txtPresentacion);
            this.Controls.Add(this.lPresentacion);
            this.Controls.Add(this.txtLote);
            this.Controls.Add(this.lLote);
            this.Controls.Add(this.txtPlan);
            this.Controls.Add(this.lPlan);
            this.Controls.Add(this.txtAnio);
            this.Controls.Add(this.lAnio);
            this.Controls.Add(this.txtMes);
            this.Controls.Add(this.lMes);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lCantidad);
            this.Controls.Add(this.lConfigurador);
            this.Name = "Configurador";
            this.Text = "Configurador";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lConfigurador;
        private System.Windows.Forms.Label lConvenio;
        private System.Windows.Forms.TextBox txtConvenio;
        private System.Windows.Forms.Label lFarmacia;
        private System.Windows.Forms.TextBox txtFarmacia;
        private System.Windows.Forms.Label lPresentacion;
        private System.Windows.Forms.TextBox txtPresentacion;
        private System.Windows.Forms.Label lLote;
        private System.Windows.Forms.TextBox txtLote;
        private System.Windows.Forms.Label lPlan;
        private System.Windows.Forms.TextBox txtPlan;
        private System.Windows.Forms.Label lAnio;
        private System.Windows.Forms.TextBox txtAnio;
        private System.Windows.Forms.Label lMes;
        private System.Windows.Forms.TextBox txtMes;
        private System.Windows.Forms.Label lCantidad;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Button btnAceptar;
    }
}
