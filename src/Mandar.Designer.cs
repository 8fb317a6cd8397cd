namespace Digitalizador
{
    partial class Mandar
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
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lObservador = new System.Windows.Forms.Label();
            this.btnSubir = new System.Windows.Forms.Button();
            this.dgZips = new System.Windows.Forms.DataGridView();
            this.flagEnviados = new System.Windows.Forms.ComboBox();
            this.BtnSubirTodos = new System.Windows.Forms.Button();
            this.btnCambiar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgZips)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // lObservador
            // 
            this.lObservador.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lObservador.Location = new System.Drawing.Point(12, 10);
            this.lObservador.Name = "lObservador";
            this.lObservador.Size = new System.Drawing.Size(208, 21);
            this.lObservador.TabIndex = 7;
            this.lObservador.Text = "Listado de Archivos Zip";
            // 
            // btnSubir
            // 
            this.btnSubir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSubir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnSubir.FlatAppearance.BorderSize = 0;
            this.btnSubir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubir.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubir.ForeColor = System.Drawing.Color.White;
            this.btnSubir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubir.Location = new System.Drawing.Point(12, 410);
            this.btnSubir.Name = "btnSubir";
            this.btnSubir.Size = new System.Drawing.Size(130, 55);
            this.btnSubir.TabIndex = 10;
            this.btnSubir.Text = "Enviar";
            this.btnSubir.UseVisualStyleBackColor = false;
            this.btnSubir.Click += new System.EventHandler(this.btnSubir_Click);
            // 
            // dgZips
            // 
            this.dgZips.AllowUserToAddRows = false;
            this.dgZips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgZips.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZips.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgZips.Location = new System.Drawing.Point(12, 46);
            this.dgZips.Name = "dgZips";
            this.dgZips.ReadOnly = true;
            this.dgZips.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgZips.Size = new System.Drawing.Size(698, 358);
            this.dgZips.TabIndex = 12;
            // 
            // flagEnviados
            // 
            this.flagEnviados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flagEnviados.FormattingEnabled = true;
            this.flagEnviados.Items.AddRange(new object[] {
            "Enviados",
            "No Enviados"});
            this.flagEnviados.Location = new System.Drawing.Point(203, 10);
            this.flagEnviados.Name = "flagEnviados";
            this.flagEnviados.Size = new System.Drawing.Size(153, 21);
            this.flagEnviados.TabIndex = 44;
            this.flagEnviados.SelectedIndexChanged += new System.EventHandler(this.flagEnviados_SelectedIndexChanged);
            this.flagEnviados.TextChanged += new System.EventHandler(this.flagEnviados_TextChanged);
            // 
            // BtnSubirTodos
            // 
            this.BtnSubirTodos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSubirTodos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.BtnSubirTodos.FlatAppearance.BorderSize = 0;
            this.BtnSubirTodos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSubirTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSubirTodos.ForeColor = System.Drawing.Color.White;
            this.BtnSubirTodos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSubirTodos.Location = new System.Drawing.Point(545, 410);
            this.BtnSubirTodos.Name = "BtnSubirTodos";
            this.BtnSubirTodos.Size = new System.Drawing.Size(165, 55);
            this.BtnSubirTodos.TabIndex = 45;
            this.BtnSubirTodos.Text = "Enviar Todo";
            this.BtnSubirTodos.UseVisualStyleBackColor = false;
            this.BtnSubirTodos.Click += new System.EventHandler(this.btnSubirTodos_Click);
            // 
            // btnCambiar
            // 
            this.btnCambiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCambiar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnCambiar.FlatAppearance.BorderSize = 0;
            this.btnCambiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCambiar.ForeColor = System.Drawing.Color.White;
            this.btnCambiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiar.Location = new System.Drawing.Point(409, 410);
            this.btnCambiar.Name = "btnCambiar";
            this.btnCambiar.Size = new System.Drawing.Size(130, 55);
            this.btnCambiar.TabIndex = 46;
            this.btnCambiar.Text = "Cambiar";
            this.btnCambiar.UseVisualStyleBackColor = false;
            this.btnCambiar.Visible = false;
            this.btnCambiar.Click += new System.EventHandler(this.btnCambiar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBorrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnBorrar.FlatAppearance.BorderSize = 0;
            this.btnBorrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBorrar.ForeColor = System.Drawing.Color.White;
            this.btnBorrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrar.Location = new System.Drawing.Point(148, 410);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(130, 55);
            this.btnBorrar.TabIndex = 47;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.UseVisualStyleBackColor = false;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // Mandar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 477);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnCambiar);
            this.Controls.Add(this.BtnSubirTodos);
            this.Controls.Add(this.flagEnviados);
            this.Controls.Add(this.dgZips);
            this.Controls.Add(this.btnSubir);
            this.Controls.Add(this.lObservador);
            this.Name = "Mandar";
            this.Text = "Mandar";
            this.Load += new System.EventHandler(this.Mandar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZips)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public System.Windows.Forms.Label lObservador;
        private System.Windows.Forms.Button btnSubir;
        private System.Windows.Forms.DataGridView dgZips;
        private System.Windows.Forms.ComboBox flagEnviados;
        private System.Windows.Forms.Button BtnSubirTodos;
        private System.Windows.Forms.Button btnCambiar;
        private System.Windows.Forms.Button btnBorrar;
    }
}
