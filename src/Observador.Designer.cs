namespace Digitalizador
{
    partial class Observador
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

        private void InitializeComponent()
        {
            this.btnAnt = new System.Windows.Forms.Button();
            this.btnSig = new System.Windows.Forms.Button();
            this.panelAbajo = new System.Windows.Forms.Panel();
            this.btnReEscan = new System.Windows.Forms.Button();
            this.btnCambiar = new System.Windows.Forms.Button();
            this.lObservador = new System.Windows.Forms.Label();
            this.lEscaneadas = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Zoom = new System.Windows.Forms.Button();
            this.girar = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.Zoom2 = new System.Windows.Forms.Button();
            this.girar2 = new System.Windows.Forms.PictureBox();
            this.p1 = new System.Windows.Forms.Panel();
            this.pbObservador = new System.Windows.Forms.PictureBox();
            this.p2 = new System.Windows.Forms.Panel();
            this.pbObservador2 = new System.Windows.Forms.PictureBox();
            this.dgEscan = new System.Windows.Forms.DataGridView();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PathArchivo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PathArchivo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debito1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelAbajo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.girar)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.girar2)).BeginInit();
            this.p1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbObservador)).BeginInit();
            this.p2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbObservador2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEscan)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAnt
            // 
            this.btnAnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnAnt.FlatAppearance.BorderSize = 0;
            this.btnAnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnt.ForeColor = System.Drawing.Color.White;
            this.btnAnt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnt.Location = new System.Drawing.Point(21, 10);
            this.btnAnt.Name = "btnAnt";
            this.btnAnt.Size = new System.Drawing.Size(95, 37);
            this.btnAnt.TabIndex = 11;
            this.btnAnt.Text = "Ant.";
            this.btnAnt.UseVisualStyleBackColor = false;
            this.btnAnt.Click += new System.EventHandler(this.btnAnt_Click);
            // 
            // btnSig
            // 
            this.btnSig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnSig.FlatAppearance.BorderSize = 0;
            this.btnSig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSig.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSig.ForeColor = System.Drawing.Color.White;
            this.btnSig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSig.Location = new System.Drawing.Point(139, 10);
            this.btnSig.Name = "btnSig";
            this.btnSig.Size = new System.Drawing.Size(95, 37);
            this.btnSig.TabIndex = 10;
            this.btnSig.Text = "Sig.";
            this.btnSig.UseVisualStyleBackColor = false;
            this.btnSig.Click += new System.EventHandler(this.btnSig_Click);
            // 
            // panelAbajo
            // 
            this.panelAbajo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.panelAbajo.Controls.Add(this.btnReEscan);
            this.panelAbajo.Controls.Add(this.btnCambiar);
            this.panelAbajo.Controls.Add(this.btnAnt);
            this.panelAbajo.Controls.Add(this.btnSig);
            this.panelAbajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAbajo.Location = new System.Drawing.Point(0, 550);
            this.panelAbajo.Name = "panelAbajo";
            this.panelAbajo.Size = new System.Drawing.Size(975, 59);
            this.panelAbajo.TabIndex = 5;
            // 
            // btnReEscan
            // 
            this.btnReEscan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReEscan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnReEscan.FlatAppearance.BorderSize = 0;
            this.btnReEscan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReEscan.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReEscan.ForeColor = System.Drawing.Color.White;
            this.btnReEscan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReEscan.Location = new System.Drawing.Point(608, 10);
            this.btnReEscan.Name = "btnReEscan";
            this.btnReEscan.Size = new System.Drawing.Size(174, 37);
            this.btnReEscan.TabIndex = 13;
            this.btnReEscan.Text = "Agregar (F5)";
            this.btnReEscan.UseVisualStyleBackColor = false;
            this.btnReEscan.Click += new System.EventHandler(this.btnReEscan_Click);
            // 
            // btnCambiar
            // 
            this.btnCambiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCambiar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.btnCambiar.FlatAppearance.BorderSize = 0;
            this.btnCambiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCambiar.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCambiar.ForeColor = System.Drawing.Color.White;
            this.btnCambiar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCambiar.Location = new System.Drawing.Point(791, 9);
            this.btnCambiar.Name = "btnCambiar";
            this.btnCambiar.Size = new System.Drawing.Size(160, 37);
            this.btnCambiar.TabIndex = 12;
            this.btnCambiar.Text = "Borrar";
            this.btnCambiar.UseVisualStyleBackColor = false;
            this.btnCambiar.Click += new System.EventHandler(this.btnCambiar_Click);
            // 
            // lObservador
            // 
            this.lObservador.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lObservador.Location = new System.Drawing.Point(17, 7);
            this.lObservador.Name = "lObservador";
            this.lObservador.Size = new System.Drawing.Size(318, 21);
            this.lObservador.TabIndex = 6;
            this.lObservador.Text = "Lista de Archivos Escaneados";
            // 
            // lEscaneadas
            // 
            this.lEscaneadas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lEscaneadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lEscaneadas.Location = new System.Drawing.Point(818, 7);
            this.lEscaneadas.Name = "lEscaneadas";
            this.lEscaneadas.Size = new System.Drawing.Size(157, 21);
            this.lEscaneadas.TabIndex = 7;
            this.lEscaneadas.Text = "Escaneadas : ";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(230, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 450);
            this.panel1.TabIndex = 20;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.p1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.p2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.49849F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.50151F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(745, 450);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.Zoom, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.girar, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 387);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(366, 60);
            this.tableLayoutPanel2.TabIndex = 22;
            // 
            // Zoom
            // 
            this.Zoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.Zoom.FlatAppearance.BorderSize = 0;
            this.Zoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Zoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Zoom.ForeColor = System.Drawing.Color.White;
            this.Zoom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Zoom.Location = new System.Drawing.Point(186, 3);
            this.Zoom.Name = "Zoom";
            this.Zoom.Size = new System.Drawing.Size(113, 27);
            this.Zoom.TabIndex = 22;
            this.Zoom.Text = "Zoom OFF";
            this.Zoom.UseVisualStyleBackColor = false;
            this.Zoom.Click += new System.EventHandler(this.Zoom_Click);
            // 
            // girar
            // 
            this.girar.Image = global::Digitalizador.Properties.Resources.kisspng_rotate_and_merge_computer_icons_portable_document_reverse_pictures_icon_5ab0ace8255163_0050728015215280401529;
            this.girar.Location = new System.Drawing.Point(3, 3);
            this.girar.Name = "girar";
            this.girar.Size = new System.Drawing.Size(29, 27);
            this.girar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.girar.TabIndex = 21;
            this.girar.TabStop = false;
            this.girar.Click += new System.EventHandler(this.girar_Click_1);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.Zoom2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.girar2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(375, 387);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(367, 60);
            this.tableLayoutPanel3.TabIndex = 23;
            // 
            // Zoom2
            // 
            this.Zoom2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(63)))), ((int)(((byte)(84)))));
            this.Zoom2.FlatAppearance.BorderSize = 0;
            this.Zoom2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Zoom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Zoom2.ForeColor = System.Drawing.Color.White;
            this.Zoom2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Zoom2.Location = new System.Drawing.Point(186, 3);
            this.Zoom2.Name = "Zoom2";
            this.Zoom2.Size = new System.Drawing.Size(113, 27);
            this.Zoom2.TabIndex = 23;
            this.Zoom2.Text = "Zoom OFF";
            this.Zoom2.UseVisualStyleBackColor = false;
            this.Zoom2.Click += new System.EventHandler(this.Zoom2_Click);
            // 
            // girar2
            // 
            this.girar2.Image = global::Digitalizador.Properties.Resources.kisspng_rotate_and_merge_computer_icons_portable_document_reverse_pictures_icon_5ab0ace8255163_0050728015215280401529;
            this.girar2.Location = new System.Drawing.Point(3, 3);
            this.girar2.Name = "girar2";
            this.girar2.Size = new System.Drawing.Size(29, 27);
            this.girar2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.girar2.TabIndex = 22;
            this.girar2.TabStop = false;
            this.girar2.Click += new System.EventHandler(this.girar2_Click_1);
            // 
            // p1
            // 
            this.p1.AutoScroll = true;
            this.p1.Controls.Add(this.pbObservador);
            this.p1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p1.Location = new System.Drawing.Point(3, 3);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(366, 378);
            this.p1.TabIndex = 24;
            // 
            // pbObservador
            // 
            this.pbObservador.BackColor = System.Drawing.SystemColors.Control;
            this.pbObservador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbObservador.Location = new System.Drawing.Point(0, 0);
            this.pbObservador.Name = "pbObservador";
            this.pbObservador.Size = new System.Drawing.Size(366, 378);
            this.pbObservador.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbObservador.TabIndex = 17;
            this.pbObservador.TabStop = false;
            this.pbObservador.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbObservador_MouseDown);
            this.pbObservador.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbObservador_MouseMove);
            this.pbObservador.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbObservador_MouseUp);
            // 
            // p2
            // 
            this.p2.AutoScroll = true;
            this.p2.Controls.Add(this.pbObservador2);
            this.p2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2.Location = new System.Drawing.Point(375, 3);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(367, 378);
            this.p2.TabIndex = 25;
            // 
            // pbObservador2
            // 
            this.pbObservador2.BackColor = System.Drawing.SystemColors.Control;
            this.pbObservador2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbObservador2.Location = new System.Drawing.Point(0, 0);
            this.pbObservador2.Name = "pbObservador2";
            this.pbObservador2.Size = new System.Drawing.Size(367, 378);
            this.pbObservador2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbObservador2.TabIndex = 20;
            this.pbObservador2.TabStop = false;
            this.pbObservador2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbObservador2_MouseDown);
            this.pbObservador2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbObservador2_MouseMove);
            this.pbObservador2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbObservador2_MouseUp);
            // 
            // dgEscan
            // 
            this.dgEscan.AllowUserToAddRows = false;
            this.dgEscan.AllowUserToDeleteRows = false;
            this.dgEscan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgEscan.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgEscan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEscan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nombre,
            this.PathArchivo1,
            this.PathArchivo2,
            this.id,
            this.debito1});
            this.dgEscan.Location = new System.Drawing.Point(12, 34);
            this.dgEscan.Name = "dgEscan";
            this.dgEscan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEscan.Size = new System.Drawing.Size(212, 510);
            this.dgEscan.TabIndex = 21;
            this.dgEscan.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEscan_CellClick);
            // 
            // Nombre
            // 
            this.Nombre.HeaderText = "Nombre";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            // 
            // PathArchivo1
            // 
            this.PathArchivo1.HeaderText = "PathArchivo1";
            this.PathArchivo1.Name = "PathArchivo1";
            this.PathArchivo1.Visible = false;
            // 
            // PathArchivo2
            // 
            this.PathArchivo2.HeaderText = "PathArchivo2";
            this.PathArchivo2.Name = "PathArchivo2";
            this.PathArchivo2.Visible = false;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.id.Visible = false;
            // 
            // debito1
            // 
            this.debito1.HeaderText = "debito1";
            this.debito1.Name = "debito1";
            this.debito1.Visible = false;
            // 
            // Observador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 609);
            this.Controls.Add(this.dgEscan);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lEscaneadas);
            this.Controls.Add(this.lObservador);
            this.Controls.Add(this.panelAbajo);
            this.Name = "Observador";
            this.Text = "Observador";
            this.Load += new System.EventHandler(this.Observador_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Observador_KeyDown_1);
            this.panelAbajo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.girar)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.girar2)).EndInit();
            this.p1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbObservador)).EndInit();
            this.p2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbObservador2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEscan)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnAnt;
        private System.Windows.Forms.Button btnSig;
        private System.Windows.Forms.Panel panelAbajo;
        public System.Windows.Forms.Label lObservador;
        private System.Windows.Forms.Button btnCambiar;
        public System.Windows.Forms.Label lEscaneadas;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnReEscan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button Zoom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button Zoom2;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.PictureBox pbObservador;
        private System.Windows.Forms.Panel p2;
        private System.Windows.Forms.PictureBox pbObservador2;
        private System.Windows.Forms.PictureBox girar;
        private System.Windows.Forms.PictureBox girar2;
        public System.Windows.Forms.DataGridView dgEscan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn PathArchivo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PathArchivo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn debito1;
    }
}
