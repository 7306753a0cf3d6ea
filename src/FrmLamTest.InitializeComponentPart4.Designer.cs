using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EnviorEib3._5
{
    public partial class FrmLamTest : Form
    {

        /// <summary>
        /// Picture names run one above their channel; Tag holds the channel number.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLamTest));
            picA31.Click += new System.EventHandler(this.picA1_Click);
            picA31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            picA31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            picA31.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA32
            //
            this.grpA32.Controls.Add(this.chbA32);
            this.grpA32.Controls.Add(this.btnOff32);
            this.grpA32.Controls.Add(this.btnOn32);
            this.grpA32.Controls.Add(this.picA33);
            this.grpA32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA32.Location = new System.Drawing.Point(483, 202);
            this.grpA32.Name = "grpA32";
            this.grpA32.Size = new System.Drawing.Size(78, 85);
            this.grpA32.TabIndex = 229;
            this.grpA32.TabStop = false;
            this.grpA32.Text = "    A32        ";
            //
            // chbA32
            //
            this.chbA32.AutoSize = true;
            this.chbA32.Location = new System.Drawing.Point(58, 10);
            this.chbA32.Name = "chbA32";
            this.chbA32.Size = new System.Drawing.Size(15, 14);
            this.chbA32.TabIndex = 212;
            this.chbA32.Tag = "32";
            this.chbA32.UseVisualStyleBackColor = true;
            // 
            //btnOff32
            // 
            this.btnOff32.BackColor = System.Drawing.Color.Transparent;
            this.btnOff32.FlatAppearance.BorderSize = 0;
            this.btnOff32.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff32.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff32.FlatStyle = FlatStyle.Flat;
            this.btnOff32.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff32.Image = ((System.Drawing.Image)(resources.GetObject("btnOff32.Image")));
            this.btnOff32.Location = new System.Drawing.Point(55, 56);
            this.btnOff32.Name = "btnOff32";
            this.btnOff32.Size = new System.Drawing.Size(19, 21);
            this.btnOff32.TabIndex = 211;
            this.btnOff32.Tag = "32";
            this.btnOff32.UseVisualStyleBackColor = false;
            this.btnOff32.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff32.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn32
            // 
            this.btnOn32.BackColor = System.Drawing.Color.Transparent;
            this.btnOn32.FlatAppearance.BorderSize = 0;
            this.btnOn32.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn32.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn32.FlatStyle = FlatStyle.Flat;
            this.btnOn32.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn32.Image = ((System.Drawing.Image)(resources.GetObject("btnOn32.Image")));
            this.btnOn32.Location = new System.Drawing.Point(55, 30);
            this.btnOn32.Name = "btnOn32";
            this.btnOn32.Size = new System.Drawing.Size(19, 21);
            this.btnOn32.TabIndex = 210;
            this.btnOn32.Tag = "32";
            this.btnOn32.UseVisualStyleBackColor = false;
            this.btnOn32.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn32.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA33
            //
            this.picA33.ContextMenuStrip = this.cms;
            this.picA33.Location = new System.Drawing.Point(4, 14);
            this.picA33.Name = "picA33";
            this.picA33.Size = new System.Drawing.Size(48, 65);
            this.picA33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA33.TabIndex = 130;
            this.picA33.TabStop = false;
            this.picA33.Tag = "32";
            this.picA33.Click += new System.EventHandler(this.picA1_Click);
            this.picA33.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA33.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA33.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA29
            //
            this.grpA29.Controls.Add(this.chbA29);
            this.grpA29.Controls.Add(this.btnOff29);
            this.grpA29.Controls.Add(this.btnOn29);
            this.grpA29.Controls.Add(this.picA30);
            this.grpA29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA29.Location = new System.Drawing.Point(243, 202);
            this.grpA29.Name = "grpA29";
            this.grpA29.Size = new System.Drawing.Size(78, 85);
            this.grpA29.TabIndex = 226;
            this.grpA29.TabStop = false;
            this.grpA29.Text = "    A29        ";
            //
            // chbA29
            //
            this.chbA29.AutoSize = true;
            this.chbA29.Location = new System.Drawing.Point(58, 10);
            this.chbA29.Name = "chbA29";
            this.chbA29.Size = new System.Drawing.Size(15, 14);
            this.chbA29.TabIndex = 211;
            this.chbA29.Tag = "29";
            this.chbA29.UseVisualStyleBackColor = true;
            //
            // btnOff29
            // 
            this.btnOff29.BackColor = System.Drawing.Color.Transparent;
            this.btnOff29.FlatAppearance.BorderSize = 0;
            this.btnOff29.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff29.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff29.FlatStyle = FlatStyle.Flat;
            this.btnOff29.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff29.Image = ((System.Drawing.Image)(resources.GetObject("btnOff29.Image")));
            this.btnOff29.Location = new System.Drawing.Point(55, 56);
            this.btnOff29.Name = "btnOff29";
            this.btnOff29.Size = new System.Drawing.Size(19, 21);
            this.btnOff29.TabIndex = 205;
            this.btnOff29.Tag = "29";
            this.btnOff29.UseVisualStyleBackColor = false;
            this.btnOff29.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff29.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn29
            // 
            this.btnOn29.BackColor = System.Drawing.Color.Transparent;
            this.btnOn29.FlatAppearance.BorderSize = 0;
            this.btnOn29.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn29.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn29.FlatStyle = FlatStyle.Flat;
            this.btnOn29.Image = ((System.Drawing.Image)(resources.GetObject("btnOn29.Image")));
            this.btnOn29.Location = new System.Drawing.Point(55, 30);
            this.btnOn29.Name = "btnOn29";
            this.btnOn29.Size = new System.Drawing.Size(19, 21);
            this.btnOn29.TabIndex = 204;
            this.btnOn29.Tag = "29";
            this.btnOn29.UseVisualStyleBackColor = false;
            this.btnOn29.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn29.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA30
            //
            this.picA30.ContextMenuStrip = this.cms;
            this.picA30.Location = new System.Drawing.Point(4, 14);
            this.picA30.Name = "picA30";
            this.picA30.Size = new System.Drawing.Size(48, 65);
            this.picA30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA30.TabIndex = 124;
            this.picA30.TabStop = false;
            this.picA30.Tag = "29";
            this.picA30.Click += new System.EventHandler(this.picA1_Click);
            this.picA30.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA30.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA28
            //
            this.grpA28.Controls.Add(this.chbA28);
            this.grpA28.Controls.Add(this.btnOff28);
            this.grpA28.Controls.Add(this.btnOn28);
            this.grpA28.Controls.Add(this.picA29);
            this.grpA28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA28.Location = new System.Drawing.Point(163, 202);
            this.grpA28.Name = "grpA28";
            this.grpA28.Size = new System.Drawing.Size(78, 85);
            this.grpA28.TabIndex = 225;
            this.grpA28.TabStop = false;
            this.grpA28.Text = "    A28        ";
            //
            // chbA28
            //
            this.chbA28.AutoSize = true;
            this.chbA28.Location = new System.Drawing.Point(59, 10);
            this.chbA28.Name = "chbA28";
            this.chbA28.Size = new System.Drawing.Size(15, 14);
            this.chbA28.TabIndex = 211;
            this.chbA28.Tag = "28";
            this.chbA28.UseVisualStyleBackColor = true;
            //
            // btnOff28
            // 
            this.btnOff28.BackColor = System.Drawing.Color.Transparent;
            this.btnOff28.FlatAppearance.BorderSize = 0;
            this.btnOff28.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff28.FlatStyle = FlatStyle.Flat;
            this.btnOff28.Image = ((System.Drawing.Image)(resources.GetObject("btnOff28.Image")));
            this.btnOff28.Location = new System.Drawing.Point(55, 56);
            this.btnOff28.Name = "btnOff28";
            this.btnOff28.Size = new System.Drawing.Size(19, 21);
            this.btnOff28.TabIndex = 203;
            this.btnOff28.Tag = "28";
            this.btnOff28.UseVisualStyleBackColor = false;
            this.btnOff28.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff28.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn28
            // 
            this.btnOn28.BackColor = System.Drawing.Color.Transparent;
            this.btnOn28.FlatAppearance.BorderSize = 0;
            this.btnOn28.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn28.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn28.FlatStyle = FlatStyle.Flat;
            this.btnOn28.Image = ((System.Drawing.Image)(resources.GetObject("btnOn28.Image")));
            this.btnOn28.Location = new System.Drawing.Point(55, 30);
            this.btnOn28.Name = "btnOn28";
            this.btnOn28.Size = new System.Drawing.Size(19, 21);
            this.btnOn28.TabIndex = 202;
            this.btnOn28.Tag = "28";
            this.btnOn28.UseVisualStyleBackColor = false;
            this.btnOn28.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn28.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA29
            //
            this.picA29.ContextMenuStrip = this.cms;
            this.picA29.Location = new System.Drawing.Point(4, 14);
            this.picA29.Name = "picA29";
            this.picA29.Size = new System.Drawing.Size(48, 65);
            this.picA29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA29.TabIndex = 122;
            this.picA29.TabStop = false;
            this.picA29.Tag = "28";
            this.picA29.Click += new System.EventHandler(this.picA1_Click);
            this.picA29.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA29.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA22
            //
            this.grpA22.Controls.Add(this.chbA22);
            this.grpA22.Controls.Add(this.btnOff22);
            this.grpA22.Controls.Add(this.btnOn22);
            this.grpA22.Controls.Add(this.picA23);
            this.grpA22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA22.Location = new System.Drawing.Point(726, 111);
            this.grpA22.Name = "grpA22";
            this.grpA22.Size = new System.Drawing.Size(78, 85);
            this.grpA22.TabIndex = 220;
            this.grpA22.TabStop = false;
            this.grpA22.Text = "    A22               ";
            //
            // chbA22
            //
            this.chbA22.AutoSize = true;
            this.chbA22.Location = new System.Drawing.Point(59, 10);
            this.chbA22.Name = "chbA22";
            this.chbA22.Size = new System.Drawing.Size(15, 14);
            this.chbA22.TabIndex = 216;
            this.chbA22.Tag = "22";
            this.chbA22.UseVisualStyleBackColor = true;
            //
            // btnOff22
            // 
            this.btnOff22.BackColor = System.Drawing.Color.Transparent;
            this.btnOff22.FlatAppearance.BorderSize = 0;
            this.btnOff22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff22.FlatStyle = FlatStyle.Flat;
            this.btnOff22.Image = ((System.Drawing.Image)(resources.GetObject("btnOff22.Image")));
            this.btnOff22.Location = new System.Drawing.Point(55, 56);
            this.btnOff22.Name = "btnOff22";
            this.btnOff22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff22.Size = new System.Drawing.Size(19, 21);
            this.btnOff22.TabIndex = 215;
            this.btnOff22.Tag = "22";
            this.btnOff22.UseVisualStyleBackColor = false;
            this.btnOff22.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff22.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn22
            // 
            this.btnOn22.BackColor = System.Drawing.Color.Transparent;
            this.btnOn22.FlatAppearance.BorderSize = 0;
            this.btnOn22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn22.FlatStyle = FlatStyle.Flat;
            this.btnOn22.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn22.Image = ((System.Drawing.Image)(resources.GetObject("btnOn22.Image")));
            this.btnOn22.Location = new System.Drawing.Point(55, 30);
            this.btnOn22.Name = "btnOn22";
            this.btnOn22.Size = new System.Drawing.Size(19, 21);
            this.btnOn22.TabIndex = 214;
            this.btnOn22.Tag = "22";
            this.btnOn22.UseVisualStyleBackColor = false;
            this.btnOn22.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn22.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA23
            //
            this.picA23.ContextMenuStrip = this.cms;
            this.picA23.Location = new System.Drawing.Point(4, 14);
            this.picA23.Name = "picA23";
            this.picA23.Size = new System.Drawing.Size(48, 65);
            this.picA23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA23.TabIndex = 110;
            this.picA23.TabStop = false;
            this.picA23.Tag = "22";
            this.picA23.Click += new System.EventHandler(this.picA1_Click);
            this.picA23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA23.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA21
            //
            this.grpA21.Controls.Add(this.chbA21);
            this.grpA21.Controls.Add(this.btnOff21);
            this.grpA21.Controls.Add(this.btnOn21);
            this.grpA21.Controls.Add(this.picA22);
            this.grpA21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA21.Location = new System.Drawing.Point(645, 111);
            this.grpA21.Name = "grpA21";
            this.grpA21.Size = new System.Drawing.Size(78, 85);
            this.grpA21.TabIndex = 219;
            this.grpA21.TabStop = false;
            this.grpA21.Text = "    A21        ";
            //
            // chbA21
            //
            this.chbA21.AutoSize = true;
            this.chbA21.Location = new System.Drawing.Point(59, 10);
            this.chbA21.Name = "chbA21";
            this.chbA21.Size = new System.Drawing.Size(15, 14);
            this.chbA21.TabIndex = 214;
            this.chbA21.Tag = "21";
            this.chbA21.UseVisualStyleBackColor = true;
            //
            // btnOff21
            // 
            this.btnOff21.BackColor = System.Drawing.Color.Transparent;
            this.btnOff21.FlatAppearance.BorderSize = 0;
            this.btnOff21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff21.FlatStyle = FlatStyle.Flat;
            this.btnOff21.Image = ((System.Drawing.Image)(resources.GetObject("btnOff21.Image")));
            this.btnOff21.Location = new System.Drawing.Point(55, 56);
            this.btnOff21.Name = "btnOff21";
            this.btnOff21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff21.Size = new System.Drawing.Size(19, 21);
            this.btnOff21.TabIndex = 213;
            this.btnOff21.Tag = "21";
            this.btnOff21.UseVisualStyleBackColor = false;
            this.btnOff21.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff21.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn21
            // 
            this.btnOn21.FlatAppearance.BorderSize = 0;
            this.btnOn21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn21.FlatStyle = FlatStyle.Flat;
            this.btnOn21.Image = ((System.Drawing.Image)(resources.GetObject("btnOn21.Image")));
            this.btnOn21.Location = new System.Drawing.Point(55, 30);
            this.btnOn21.Name = "btnOn21";
            this.btnOn21.Size = new System.Drawing.Size(19, 21);
            this.btnOn21.TabIndex = 212;
            this.btnOn21.Tag = "21";
            this.btnOn21.UseVisualStyleBackColor = true;
            this.btnOn21.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn21.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA22
            //
            this.picA22.ContextMenuStrip = this.cms;
            this.picA22.Location = new System.Drawing.Point(4, 14);
            this.picA22.Name = "picA22";
            this.picA22.Size = new System.Drawing.Size(48, 65);
            this.picA22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA22.TabIndex = 108;
            this.picA22.TabStop = false;
            this.picA22.Tag = "21";
            this.picA22.Click += new System.EventHandler(this.picA1_Click);
            this.picA22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA22.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA15
            //
            this.grpA15.Controls.Add(this.chbA15);
            this.grpA15.Controls.Add(this.btnOff15);
            this.grpA15.Controls.Add(this.btnOn15);
            this.grpA15.Controls.Add(this.picA16);
            this.grpA15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA15.Location = new System.Drawing.Point(163, 111);
            this.grpA15.Name = "grpA15";
            this.grpA15.Size = new System.Drawing.Size(78, 85);
            this.grpA15.TabIndex = 213;
            this.grpA15.TabStop = false;
            this.grpA15.Text = "    A15        ";
            //
            // chbA15
            //
            this.chbA15.AutoSize = true;
            this.chbA15.Location = new System.Drawing.Point(59, 10);
            this.chbA15.Name = "chbA15";
            this.chbA15.Size = new System.Drawing.Size(15, 14);
            this.chbA15.TabIndex = 205;
            this.chbA15.Tag = "15";
            this.chbA15.UseVisualStyleBackColor = true;
            //
            // btnOff15
            // 
            this.btnOff15.BackColor = System.Drawing.Color.Transparent;
            this.btnOff15.FlatAppearance.BorderSize = 0;
            this.btnOff15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff15.FlatStyle = FlatStyle.Flat;
            this.btnOff15.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff15.Image = ((System.Drawing.Image)(resources.GetObject("btnOff15.Image")));
            this.btnOff15.Location = new System.Drawing.Point(55, 56);
            this.btnOff15.Name = "btnOff15";
            this.btnOff15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff15.Size = new System.Drawing.Size(19, 21);
            this.btnOff15.TabIndex = 201;
            this.btnOff15.Tag = "15";
            this.btnOff15.UseVisualStyleBackColor = false;
            this.btnOff15.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff15.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn15
            // 
            this.btnOn15.BackColor = System.Drawing.Color.Transparent;
            this.btnOn15.FlatAppearance.BorderSize = 0;
            this.btnOn15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn15.FlatStyle = FlatStyle.Flat;
            this.btnOn15.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn15.Image = ((System.Drawing.Image)(resources.GetObject("btnOn15.Image")));
            this.btnOn15.Location = new System.Drawing.Point(55, 30);
            this.btnOn15.Name = "btnOn15";
            this.btnOn15.Size = new System.Drawing.Size(19, 21);
            this.btnOn15.TabIndex = 200;
            this.btnOn15.Tag = "15";
            this.btnOn15.UseVisualStyleBackColor = false;
            this.btnOn15.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn15.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA16
            //
            this.picA16.ContextMenuStrip = this.cms;
            this.picA16.Location = new System.Drawing.Point(4, 14);
            this.picA16.Name = "picA16";
            this.picA16.Size = new System.Drawing.Size(48, 65);
            this.picA16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA16.TabIndex = 96;
            this.picA16.TabStop = false;
            this.picA16.Tag = "15";
            this.picA16.Click += new System.EventHandler(this.picA1_Click);
            this.picA16.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA16.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA23
            //
            this.grpA23.Controls.Add(this.chbA23);
            this.grpA23.Controls.Add(this.btnOff23);
            this.grpA23.Controls.Add(this.btnOn23);
            this.grpA23.Controls.Add(this.picA24);
            this.grpA23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA23.Location = new System.Drawing.Point(807, 111);
            this.grpA23.Name = "grpA23";
            this.grpA23.Size = new System.Drawing.Size(78, 85);
            this.grpA23.TabIndex = 212;
            this.grpA23.TabStop = false;
            this.grpA23.Text = "    A23        ";
            //
            // chbA23
            //
            this.chbA23.AutoSize = true;
            this.chbA23.Location = new System.Drawing.Point(59, 10);
            this.chbA23.Name = "chbA23";
            this.chbA23.Size = new System.Drawing.Size(15, 14);
            this.chbA23.TabIndex = 218;
            this.chbA23.Tag = "23";
            this.chbA23.UseVisualStyleBackColor = true;
            //
            // btnOff23
            // 
            this.btnOff23.BackColor = System.Drawing.Color.Transparent;
            this.btnOff23.FlatAppearance.BorderSize = 0;
            this.btnOff23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff23.FlatStyle = FlatStyle.Flat;
            this.btnOff23.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff23.Image = ((System.Drawing.Image)(resources.GetObject("btnOff23.Image")));
            this.btnOff23.Location = new System.Drawing.Point(55, 56);
            this.btnOff23.Name = "btnOff23";
            this.btnOff23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff23.Size = new System.Drawing.Size(19, 21);
            this.btnOff23.TabIndex = 217;
            this.btnOff23.Tag = "23";
            this.btnOff23.UseVisualStyleBackColor = false;
            this.btnOff23.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff23.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn23
            // 
            this.btnOn23.BackColor = System.Drawing.Color.Transparent;
            this.btnOn23.FlatAppearance.BorderSize = 0;
            this.btnOn23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn23.FlatStyle = FlatStyle.Flat;
            this.btnOn23.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn23.Image = ((System.Drawing.Image)(resources.GetObject("btnOn23.Image")));
            this.btnOn23.Location = new System.Drawing.Point(55, 30);
            this.btnOn23.Name = "btnOn23";
            this.btnOn23.Size = new System.Drawing.Size(19, 21);
            this.btnOn23.TabIndex = 216;
            this.btnOn23.Tag = "23";
            this.btnOn23.UseVisualStyleBackColor = false;
            this.btnOn23.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn23.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA24
            //
            this.picA24.ContextMenuStrip = this.cms;
            this.picA24.Location = new System.Drawing.Point(4, 14);
            this.picA24.Name = "picA24";
            this.picA24.Size = new System.Drawing.Size(48, 65);
            this.picA24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA24.TabIndex = 112;
            this.picA24.TabStop = false;
            this.picA24.Tag = "23";
            this.picA24.Click += new System.EventHandler(this.picA1_Click);
            this.picA24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA24.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA14
            //
            this.grpA14.Controls.Add(this.chbA14);
            this.grpA14.Controls.Add(this.btnOff14);
            this.grpA14.Controls.Add(this.btnOn14);
            this.grpA14.Controls.Add(this.picA15);
            this.grpA14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA14.Location = new System.Drawing.Point(83, 111);
            this.grpA14.Name = "grpA14";
            this.grpA14.Size = new System.Drawing.Size(78, 85);
            this.grpA14.TabIndex = 211;
            this.grpA14.TabStop = false;
            this.grpA14.Text = "    A14        ";
            //
            // chbA14
            //
            this.chbA14.AutoSize = true;
            this.chbA14.Location = new System.Drawing.Point(58, 10);
            this.chbA14.Name = "chbA14";
            this.chbA14.Size = new System.Drawing.Size(15, 14);
            this.chbA14.TabIndex = 204;
            this.chbA14.Tag = "14";
            this.chbA14.UseVisualStyleBackColor = true;
            //
            // btnOff14
            // 
            this.btnOff14.BackColor = System.Drawing.Color.Transparent;
            this.btnOff14.FlatAppearance.BorderSize = 0;
            this.btnOff14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff14.FlatStyle = FlatStyle.Flat;
            this.btnOff14.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff14.Image = ((System.Drawing.Image)(resources.GetObject("btnOff14.Image")));
            this.btnOff14.Location = new System.Drawing.Point(55, 56);
            this.btnOff14.Name = "btnOff14";
            this.btnOff14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff14.Size = new System.Drawing.Size(19, 21);
            this.btnOff14.TabIndex = 199;
            this.btnOff14.Tag = "14";
            this.btnOff14.UseVisualStyleBackColor = false;
            this.btnOff14.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff14.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn14
            //
            this.btnOn14.BackColor = System.Drawing.Color.Transparent;
            this.btnOn14.FlatAppearance.BorderSize = 0;
            this.btnOn14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn14.FlatStyle = FlatStyle.Flat;
            this.btnOn14.Image = ((System.Drawing.Image)(resources.GetObject("btnOn14.Image")));
            this.btnOn14.Location = new System.Drawing.Point(55, 30);
            this.btnOn14.Name = "btnOn14";
            this.btnOn14.Size = new System.Drawing.Size(19, 21);
            this.btnOn14.TabIndex = 198;
            this.btnOn14.Tag = "14";
            this.btnOn14.UseVisualStyleBackColor = false;
            this.btnOn14.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn14.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA15
            //
            this.picA15.ContextMenuStrip = this.cms;
            this.picA15.Location = new System.Drawing.Point(4, 14);
            this.picA15.Name = "picA15";
            this.picA15.Size = new System.Drawing.Size(48, 65);
            this.picA15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA15.TabIndex = 94;
            this.picA15.TabStop = false;
            this.picA15.Tag = "14";
            this.picA15.Click += new System.EventHandler(this.picA1_Click);
            this.picA15.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA15.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA13
            //
            this.grpA13.Controls.Add(this.chbA13);
            this.grpA13.Controls.Add(this.btnOff13);
            this.grpA13.Controls.Add(this.btnOn13);
            this.grpA13.Controls.Add(this.picA14);
            this.grpA13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA13.Location = new System.Drawing.Point(3, 111);
            this.grpA13.Name = "grpA13";
            this.grpA13.Size = new System.Drawing.Size(78, 85);
            this.grpA13.TabIndex = 209;
            this.grpA13.TabStop = false;
            this.grpA13.Text = "    A13        ";
            //
            // chbA13
            //
            this.chbA13.AutoSize = true;
            this.chbA13.Location = new System.Drawing.Point(59, 10);
            this.chbA13.Name = "chbA13";
            this.chbA13.Size = new System.Drawing.Size(15, 14);
            this.chbA13.TabIndex = 203;
            this.chbA13.Tag = "13";
            this.chbA13.UseVisualStyleBackColor = true;
            //
            // btnOff13
            // 
            this.btnOff13.BackColor = System.Drawing.Color.Transparent;
            this.btnOff13.FlatAppearance.BorderSize = 0;
            this.btnOff13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff13.FlatStyle = FlatStyle.Flat;
            this.btnOff13.Image = ((System.Drawing.Image)(resources.GetObject("btnOff13.Image")));
            this.btnOff13.Location = new System.Drawing.Point(55, 56);
            this.btnOff13.Name = "btnOff13";
            this.btnOff13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff13.Size = new System.Drawing.Size(19, 21);
            this.btnOff13.TabIndex = 199;
            this.btnOff13.Tag = "13";
            this.btnOff13.UseVisualStyleBackColor = false;
            this.btnOff13.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff13.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn13
            // 
            this.btnOn13.BackColor = System.Drawing.Color.Transparent;
            this.btnOn13.FlatAppearance.BorderSize = 0;
            this.btnOn13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn13.FlatStyle = FlatStyle.Flat;
            this.btnOn13.Image = ((System.Drawing.Image)(resources.GetObject("btnOn13.Image")));
            this.btnOn13.Location = new System.Drawing.Point(55, 30);
            this.btnOn13.Name = "btnOn13";
            this.btnOn13.Size = new System.Drawing.Size(19, 21);
            this.btnOn13.TabIndex = 198;
            this.btnOn13.Tag = "13";
            this.btnOn13.UseVisualStyleBackColor = false;
            this.btnOn13.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn13.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA14
            //
            this.picA14.ContextMenuStrip = this.cms;
            this.picA14.Location = new System.Drawing.Point(4, 14);
            this.picA14.Name = "picA14";
            this.picA14.Size = new System.Drawing.Size(48, 65);
            this.picA14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA14.TabIndex = 92;
            this.picA14.TabStop = false;
            this.picA14.Tag = "13";
            this.picA14.Click += new System.EventHandler(this.picA1_Click);
            this.picA14.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA14.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA19
            //
            this.grpA19.Controls.Add(this.chbA19);
            this.grpA19.Controls.Add(this.btnOff19);
            this.grpA19.Controls.Add(this.btnOn19);
            this.grpA19.Controls.Add(this.picA20);
            this.grpA19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA19.Location = new System.Drawing.Point(483, 111);
            this.grpA19.Name = "grpA19";
            this.grpA19.Size = new System.Drawing.Size(78, 85);
            this.grpA19.TabIndex = 217;
            this.grpA19.TabStop = false;
            this.grpA19.Text = "    A19        ";
            //
            // chbA19
            //
            this.chbA19.AutoSize = true;
            this.chbA19.Location = new System.Drawing.Point(59, 10);
            this.chbA19.Name = "chbA19";
            this.chbA19.Size = new System.Drawing.Size(15, 14);
            this.chbA19.TabIndex = 210;
            this.chbA19.Tag = "19";
            this.chbA19.UseVisualStyleBackColor = true;
            //
            // btnOff19
            // 
            this.btnOff19.BackColor = System.Drawing.Color.Transparent;
            this.btnOff19.FlatAppearance.BorderSize = 0;
            this.btnOff19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff19.FlatStyle = FlatStyle.Flat;
            this.btnOff19.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff19.Image = ((System.Drawing.Image)(resources.GetObject("btnOff19.Image")));
            this.btnOff19.Location = new System.Drawing.Point(55, 56);
            this.btnOff19.Name = "btnOff19";
            this.btnOff19.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff19.Size = new System.Drawing.Size(19, 21);
            this.btnOff19.TabIndex = 209;
            this.btnOff19.Tag = "19";
            this.btnOff19.UseVisualStyleBackColor = false;
            this.btnOff19.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff19.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn19
            // 
            this.btnOn19.FlatAppearance.BorderSize = 0;
            this.btnOn19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn19.FlatStyle = FlatStyle.Flat;
            this.btnOn19.Image = ((System.Drawing.Image)(resources.GetObject("btnOn19.Image")));
            this.btnOn19.Location = new System.Drawing.Point(55, 30);
            this.btnOn19.Name = "btnOn19";
            this.btnOn19.Size = new System.Drawing.Size(19, 21);
            this.btnOn19.TabIndex = 208;
            this.btnOn19.Tag = "19";
            this.btnOn19.UseVisualStyleBackColor = true;
            this.btnOn19.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn19.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA20
            //
            this.picA20.ContextMenuStrip = this.cms;
            this.picA20.Location = new System.Drawing.Point(4, 14);
            this.picA20.Name = "picA20";
            this.picA20.Size = new System.Drawing.Size(48, 65);
            this.picA20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA20.TabIndex = 104;
            this.picA20.TabStop = false;
            this.picA20.Tag = "19";
            this.picA20.Click += new System.EventHandler(this.picA1_Click);
            this.picA20.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA20.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA18
            //
            this.grpA18.Controls.Add(this.chbA18);
            this.grpA18.Controls.Add(this.btnOff18);
            this.grpA18.Controls.Add(this.btnOn18);
            this.grpA18.Controls.Add(this.picA19);
            this.grpA18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA18.Location = new System.Drawing.Point(403, 111);
            this.grpA18.Name = "grpA18";
            this.grpA18.Size = new System.Drawing.Size(78, 85);
            this.grpA18.TabIndex = 216;
            this.grpA18.TabStop = false;
            this.grpA18.Text = "    A18        ";
            //
            // chbA18
            //
            this.chbA18.AutoSize = true;
            this.chbA18.Location = new System.Drawing.Point(59, 10);
            this.chbA18.Name = "chbA18";
            this.chbA18.Size = new System.Drawing.Size(15, 14);
            this.chbA18.TabIndex = 208;
            this.chbA18.Tag = "18";
            this.chbA18.UseVisualStyleBackColor = true;
            //
            // btnOff18
            // 
            this.btnOff18.BackColor = System.Drawing.Color.Transparent;
            this.btnOff18.FlatAppearance.BorderSize = 0;
            this.btnOff18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff18.FlatStyle = FlatStyle.Flat;
            this.btnOff18.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff18.Image = ((System.Drawing.Image)(resources.GetObject("btnOff18.Image")));
            this.btnOff18.Location = new System.Drawing.Point(55, 56);
            this.btnOff18.Name = "btnOff18";
            this.btnOff18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff18.Size = new System.Drawing.Size(19, 21);
            this.btnOff18.TabIndex = 207;
            this.btnOff18.Tag = "18";
            this.btnOff18.UseVisualStyleBackColor = false;
            this.btnOff18.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff18.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn18
            // 
            this.btnOn18.BackColor = System.Drawing.Color.Transparent;
            this.btnOn18.FlatAppearance.BorderSize = 0;
            this.btnOn18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn18.FlatStyle = FlatStyle.Flat;
            this.btnOn18.Image = ((System.Drawing.Image)(resources.GetObject("btnOn18.Image")));
            this.btnOn18.Location = new System.Drawing.Point(55, 30);
            this.btnOn18.Name = "btnOn18";
            this.btnOn18.Size = new System.Drawing.Size(19, 21);
            this.btnOn18.TabIndex = 206;
            this.btnOn18.Tag = "18";
            this.btnOn18.UseVisualStyleBackColor = false;
            this.btnOn18.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn18.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA19
            //
            this.picA19.ContextMenuStrip = this.cms;
            this.picA19.Location = new System.Drawing.Point(4, 14);
            this.picA19.Name = "picA19";
            this.picA19.Size = new System.Drawing.Size(48, 65);
            this.picA19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA19.TabIndex = 102;
            this.picA19.TabStop = false;
            this.picA19.Tag = "18";
            this.picA19.Click += new System.EventHandler(this.picA1_Click);
            this.picA19.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA19.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA17
            //
            this.grpA17.Controls.Add(this.chbA17);
            this.grpA17.Controls.Add(this.btnOff17);
            this.grpA17.Controls.Add(this.btnOn17);
            this.grpA17.Controls.Add(this.picA18);
            this.grpA17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA17.Location = new System.Drawing.Point(323, 111);
            this.grpA17.Name = "grpA17";
            this.grpA17.Size = new System.Drawing.Size(78, 85);
            this.grpA17.TabIndex = 215;
            this.grpA17.TabStop = false;
            this.grpA17.Text = "    A17        ";
            //
            // chbA17
            //
            this.chbA17.AutoSize = true;
            this.chbA17.Location = new System.Drawing.Point(59, 10);
            this.chbA17.Name = "chbA17";
            this.chbA17.Size = new System.Drawing.Size(15, 14);
            this.chbA17.TabIndex = 207;
            this.chbA17.Tag = "17";
            this.chbA17.UseVisualStyleBackColor = true;
            //
            // btnOff17
            // 
            this.btnOff17.BackColor = System.Drawing.Color.Transparent;
            this.btnOff17.FlatAppearance.BorderSize = 0;
            this.btnOff17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff17.FlatStyle = FlatStyle.Flat;
            this.btnOff17.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff17.Image = ((System.Drawing.Image)(resources.GetObject("btnOff17.Image")));
            this.btnOff17.Location = new System.Drawing.Point(55, 56);
            this.btnOff17.Name = "btnOff17";
            this.btnOff17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff17.Size = new System.Drawing.Size(19, 21);
            this.btnOff17.TabIndex = 205;
            this.btnOff17.Tag = "17";
            this.btnOff17.UseVisualStyleBackColor = false;
            this.btnOff17.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff17.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn17
            // 
            this.btnOn17.BackColor = System.Drawing.Color.Transparent;
            this.btnOn17.FlatAppearance.BorderSize = 0;
            this.btnOn17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn17.FlatStyle = FlatStyle.Flat;
            this.btnOn17.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn17.Image = ((System.Drawing.Image)(resources.GetObject("btnOn17.Image")));
            this.btnOn17.Location = new System.Drawing.Point(55, 30);
            this.btnOn17.Name = "btnOn17";
            this.btnOn17.Size = new System.Drawing.Size(19, 21);
            this.btnOn17.TabIndex = 204;
            this.btnOn17.Tag = "17";
            this.btnOn17.UseVisualStyleBackColor = false;
            this.btnOn17.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn17.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA18
            //
            this.picA18.ContextMenuStrip = this.cms;
            this.picA18.Location = new System.Drawing.Point(4, 14);
            this.picA18.Name = "picA18";
            this.picA18.Size = new System.Drawing.Size(48, 65);
            this.picA18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA18.TabIndex = 100;
            this.picA18.TabStop = false;
            this.picA18.Tag = "17";
            this.picA18.Click += new System.EventHandler(this.picA1_Click);
            this.picA18.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA18.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA16
            //
            this.grpA16.Controls.Add(this.chbA16);
            this.grpA16.Controls.Add(this.btnOff16);
            this.grpA16.Controls.Add(this.btnOn16);
            this.grpA16.Controls.Add(this.picA17);
            this.grpA16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA16.Location = new System.Drawing.Point(243, 111);
            this.grpA16.Name = "grpA16";
            this.grpA16.Size = new System.Drawing.Size(78, 85);
            this.grpA16.TabIndex = 214;
            this.grpA16.TabStop = false;
            this.grpA16.Text = "    A16        ";
            //
            // chbA16
            //
            this.chbA16.AutoSize = true;
            this.chbA16.Location = new System.Drawing.Point(58, 10);
            this.chbA16.Name = "chbA16";
            this.chbA16.Size = new System.Drawing.Size(15, 14);
            this.chbA16.TabIndex = 206;
            this.chbA16.Tag = "16";
            this.chbA16.UseVisualStyleBackColor = true;
            //
            // btnOff16
            // 
            this.btnOff16.BackColor = System.Drawing.Color.Transparent;
            this.btnOff16.FlatAppearance.BorderSize = 0;
            this.btnOff16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff16.FlatStyle = FlatStyle.Flat;
            this.btnOff16.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff16.Image = ((System.Drawing.Image)(resources.GetObject("btnOff16.Image")));
            this.btnOff16.Location = new System.Drawing.Point(55, 56);
            this.btnOff16.Name = "btnOff16";
            this.btnOff16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOff16.Size = new System.Drawing.Size(19, 21);
            this.btnOff16.TabIndex = 203;
            this.btnOff16.Tag = "16";
            this.btnOff16.UseVisualStyleBackColor = false;
            this.btnOff16.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff16.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn16
            // 
            this.btnOn16.BackColor = System.Drawing.Color.Transparent;
            this.btnOn16.FlatAppearance.BorderSize = 0;
            this.btnOn16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn16.FlatStyle = FlatStyle.Flat;
            this.btnOn16.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn16.Image = ((System.Drawing.Image)(resources.GetObject("btnOn16.Image")));
            this.btnOn16.Location = new System.Drawing.Point(55, 30);
            this.btnOn16.Name = "btnOn16";
            this.btnOn16.Size = new System.Drawing.Size(19, 21);
            this.btnOn16.TabIndex = 202;
            this.btnOn16.Tag = "16";
            this.btnOn16.UseVisualStyleBackColor = false;
            this.btnOn16.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn16.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA17
            //
            this.picA17.ContextMenuStrip = this.cms;
            this.picA17.Location = new System.Drawing.Point(4, 14);
            this.picA17.Name = "picA17";
            this.picA17.Size = new System.Drawing.Size(48, 65);
            this.picA17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA17.TabIndex = 98;
            this.picA17.TabStop = false;
            this.picA17.Tag = "16";
            this.picA17.Click += new System.EventHandler(this.picA1_Click);
            this.picA17.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA17.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA10
            //
            this.grpA10.Controls.Add(this.chbA10);
            this.grpA10.Controls.Add(this.btnOff10);
            this.grpA10.Controls.Add(this.btnOn10);
            this.grpA10.Controls.Add(this.picA11);
            this.grpA10.FlatStyle = FlatStyle.Flat;
            this.grpA10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA10.Location = new System.Drawing.Point(807, 22);
            this.grpA10.Name = "grpA10";
            this.grpA10.Size = new System.Drawing.Size(78, 85);
            this.grpA10.TabIndex = 208;
            this.grpA10.TabStop = false;
            this.grpA10.Text = "    A10               ";
            //
            // chbA10
            //
            this.chbA10.AutoSize = true;
            this.chbA10.Location = new System.Drawing.Point(59, 10);
            this.chbA10.Name = "chbA10";
            this.chbA10.Size = new System.Drawing.Size(15, 14);
            this.chbA10.TabIndex = 216;
            this.chbA10.Tag = "10";
            this.chbA10.UseVisualStyleBackColor = true;
            //
            // btnOff10
            // 
            this.btnOff10.BackColor = System.Drawing.Color.Transparent;
            this.btnOff10.FlatAppearance.BorderSize = 0;
            this.btnOff10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff10.FlatStyle = FlatStyle.Flat;
            this.btnOff10.Image = ((System.Drawing.Image)(resources.GetObject("btnOff10.Image")));
            this.btnOff10.Location = new System.Drawing.Point(55, 56);
            this.btnOff10.Name = "btnOff10";
            this.btnOff10.Size = new System.Drawing.Size(19, 21);
            this.btnOff10.TabIndex = 215;
            this.btnOff10.Tag = "10";
            this.btnOff10.UseVisualStyleBackColor = false;
            this.btnOff10.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff10.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            //
            // btnOn10
            // 
            this.btnOn10.BackColor = System.Drawing.Color.Transparent;
            this.btnOn10.FlatAppearance.BorderSize = 0;
            this.btnOn10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn10.FlatStyle = FlatStyle.Flat;
            this.btnOn10.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn10.Image = ((System.Drawing.Image)(resources.GetObject("btnOn10.Image")));
            this.btnOn10.Location = new System.Drawing.Point(55, 30);
            this.btnOn10.Name = "btnOn10";
            this.btnOn10.Size = new System.Drawing.Size(19, 21);
            this.btnOn10.TabIndex = 214;
            this.btnOn10.Tag = "10";
            this.btnOn10.UseVisualStyleBackColor = false;
            this.btnOn10.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn10.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA11
            //
            this.picA11.BackColor = System.Drawing.Color.Transparent;
            this.picA11.ContextMenuStrip = this.cms;
            this.picA11.Location = new System.Drawing.Point(4, 14);
            this.picA11.Name = "picA11";
            this.picA11.Size = new System.Drawing.Size(48, 65);
            this.picA11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA11.TabIndex = 86;
            this.picA11.TabStop = false;
            this.picA11.Tag = "10";
            this.picA11.Click += new System.EventHandler(this.picA1_Click);
            this.picA11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA11.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA9
            //
            this.grpA9.Controls.Add(this.chbA9);
            this.grpA9.Controls.Add(this.btnOff9);
            this.grpA9.Controls.Add(this.btnOn9);
            this.grpA9.Controls.Add(this.picA10);
            this.grpA9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA9.Location = new System.Drawing.Point(726, 22);
            this.grpA9.Name = "grpA9";
            this.grpA9.Size = new System.Drawing.Size(78, 85);
            this.grpA9.TabIndex = 207;
            this.grpA9.TabStop = false;
            this.grpA9.Text = "    A9        ";
            //
            // chbA9
            //
            this.chbA9.AutoSize = true;
            this.chbA9.Location = new System.Drawing.Point(59, 10);
            this.chbA9.Name = "chbA9";
            this.chbA9.Size = new System.Drawing.Size(15, 14);
            this.chbA9.TabIndex = 214;
            this.chbA9.Tag = "9";
            this.chbA9.UseVisualStyleBackColor = true;
            //
            // btnOff9
            // 
            this.btnOff9.BackColor = System.Drawing.Color.Transparent;
            this.btnOff9.FlatAppearance.BorderSize = 0;
            this.btnOff9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff9.FlatStyle = FlatStyle.Flat;
            this.btnOff9.Image = ((System.Drawing.Image)(resources.GetObject("btnOff9.Image")));
            this.btnOff9.Location = new System.Drawing.Point(55, 56);
            this.btnOff9.Name = "btnOff9";
            this.btnOff9.Size = new System.Drawing.Size(19, 21);
            this.btnOff9.TabIndex = 213;
            this.btnOff9.Tag = "9";
            this.btnOff9.UseVisualStyleBackColor = false;
            this.btnOff9.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff9.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn9
            // 
            this.btnOn9.BackColor = System.Drawing.Color.Transparent;
            this.btnOn9.FlatAppearance.BorderSize = 0;
            this.btnOn9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn9.FlatStyle = FlatStyle.Flat;
            this.btnOn9.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn9.Image = ((System.Drawing.Image)(resources.GetObject("btnOn9.Image")));
            this.btnOn9.Location = new System.Drawing.Point(55, 30);
            this.btnOn9.Name = "btnOn9";
            this.btnOn9.Size = new System.Drawing.Size(19, 21);
            this.btnOn9.TabIndex = 212;
            this.btnOn9.Tag = "9";
            this.btnOn9.UseVisualStyleBackColor = false;
            this.btnOn9.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn9.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA10
            //
            this.picA10.ContextMenuStrip = this.cms;
            this.picA10.Location = new System.Drawing.Point(4, 14);
            this.picA10.Name = "picA10";
            this.picA10.Size = new System.Drawing.Size(48, 65);
            this.picA10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA10.TabIndex = 84;
            this.picA10.TabStop = false;
            this.picA10.Tag = "9";
            this.picA10.Click += new System.EventHandler(this.picA1_Click);
            this.picA10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA10.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA8
            //
            this.grpA8.Controls.Add(this.chbA8);
            this.grpA8.Controls.Add(this.btnOff8);
            this.grpA8.Controls.Add(this.btnOn8);
            this.grpA8.Controls.Add(this.picA9);
            this.grpA8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA8.Location = new System.Drawing.Point(645, 22);
            this.grpA8.Name = "grpA8";
            this.grpA8.Size = new System.Drawing.Size(78, 85);
            this.grpA8.TabIndex = 206;
            this.grpA8.TabStop = false;
            this.grpA8.Text = "    A8        ";
            //
            // chbA8
            //
            this.chbA8.AutoSize = true;
            this.chbA8.Location = new System.Drawing.Point(59, 10);
            this.chbA8.Name = "chbA8";
            this.chbA8.Size = new System.Drawing.Size(15, 14);
            this.chbA8.TabIndex = 212;
            this.chbA8.Tag = "8";
            this.chbA8.UseVisualStyleBackColor = true;
            //
            // btnOff8
            // 
            this.btnOff8.BackColor = System.Drawing.Color.Transparent;
            this.btnOff8.FlatAppearance.BorderSize = 0;
            this.btnOff8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff8.FlatStyle = FlatStyle.Flat;
            this.btnOff8.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff8.Image = ((System.Drawing.Image)(resources.GetObject("btnOff8.Image")));
            this.btnOff8.Location = new System.Drawing.Point(55, 56);
            this.btnOff8.Name = "btnOff8";
            this.btnOff8.Size = new System.Drawing.Size(19, 21);
            this.btnOff8.TabIndex = 211;
            this.btnOff8.Tag = "8";
            this.btnOff8.UseVisualStyleBackColor = false;
            this.btnOff8.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff8.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn8
            // 
            this.btnOn8.BackColor = System.Drawing.Color.Transparent;
            this.btnOn8.FlatAppearance.BorderSize = 0;
            this.btnOn8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn8.FlatStyle = FlatStyle.Flat;
            this.btnOn8.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn8.Image = ((System.Drawing.Image)(resources.GetObject("btnOn8.Image")));
            this.btnOn8.Location = new System.Drawing.Point(55, 30);
            this.btnOn8.Name = "btnOn8";
            this.btnOn8.Size = new System.Drawing.Size(19, 21);
            this.btnOn8.TabIndex = 210;
            this.btnOn8.Tag = "8";
            this.btnOn8.UseVisualStyleBackColor = false;
            this.btnOn8.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn8.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA9
            //
            this.picA9.ContextMenuStrip = this.cms;
            this.picA9.Location = new System.Drawing.Point(4, 14);
            this.picA9.Name = "picA9";
            this.picA9.Size = new System.Drawing.Size(48, 65);
            this.picA9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA9.TabIndex = 82;
            this.picA9.TabStop = false;
            this.picA9.Tag = "8";
            this.picA9.Click += new System.EventHandler(this.picA1_Click);
            this.picA9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA9.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA7
            //
            this.grpA7.Controls.Add(this.chbA7);
            this.grpA7.Controls.Add(this.btnOff7);
            this.grpA7.Controls.Add(this.btnOn7);
            this.grpA7.Controls.Add(this.picA8);
            this.grpA7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA7.Location = new System.Drawing.Point(564, 22);
            this.grpA7.Name = "grpA7";
            this.grpA7.Size = new System.Drawing.Size(78, 85);
            this.grpA7.TabIndex = 205;
            this.grpA7.TabStop = false;
            this.grpA7.Text = "    A7        ";
            //
            // chbA7
            //
            this.chbA7.AutoSize = true;
            this.chbA7.Location = new System.Drawing.Point(59, 10);
            this.chbA7.Name = "chbA7";
            this.chbA7.Size = new System.Drawing.Size(15, 14);
            this.chbA7.TabIndex = 210;
            this.chbA7.Tag = "7";
            this.chbA7.UseVisualStyleBackColor = true;
            //
            // btnOff7
            // 
            this.btnOff7.BackColor = System.Drawing.Color.Transparent;
            this.btnOff7.FlatAppearance.BorderSize = 0;
            this.btnOff7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff7.FlatStyle = FlatStyle.Flat;
            this.btnOff7.ForeColor = System.Drawing.Color.Transparent;
            this.btnOff7.Image = ((System.Drawing.Image)(resources.GetObject("btnOff7.Image")));
            this.btnOff7.Location = new System.Drawing.Point(55, 56);
            this.btnOff7.Name = "btnOff7";
            this.btnOff7.Size = new System.Drawing.Size(19, 21);
            this.btnOff7.TabIndex = 209;
            this.btnOff7.Tag = "7";
            this.btnOff7.UseVisualStyleBackColor = false;
            this.btnOff7.Click += new System.EventHandler(this.btnOff0_Click);
            this.btnOff7.MouseHover += new System.EventHandler(this.btnOff0_MouseHover);

            // 
            // btnOn7
            // 
            this.btnOn7.BackColor = System.Drawing.Color.Transparent;
            this.btnOn7.FlatAppearance.BorderSize = 0;
            this.btnOn7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn7.FlatStyle = FlatStyle.Flat;
            this.btnOn7.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn7.Image = ((System.Drawing.Image)(resources.GetObject("btnOn7.Image")));
            this.btnOn7.Location = new System.Drawing.Point(55, 30);
            this.btnOn7.Name = "btnOn7";
            this.btnOn7.Size = new System.Drawing.Size(19, 21);
            this.btnOn7.TabIndex = 208;
            this.btnOn7.Tag = "7";
            this.btnOn7.UseVisualStyleBackColor = false;
            this.btnOn7.Click += new System.EventHandler(this.btnOn0_Click);
            this.btnOn7.MouseHover += new System.EventHandler(this.btnOn0_MouseHover);

            //
            // picA8
            //
            this.picA8.ContextMenuStrip = this.cms;
            this.picA8.Location = new System.Drawing.Point(4, 14);
            this.picA8.Name = "picA8";
            this.picA8.Size = new System.Drawing.Size(48, 65);
            this.picA8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picA8.TabIndex = 80;
            this.picA8.TabStop = false;
            this.picA8.Tag = "7";
            this.picA8.Click += new System.EventHandler(this.picA1_Click);
            this.picA8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseClick);
            this.picA8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picA1_MouseDown);
            this.picA8.MouseHover += new System.EventHandler(this.picA1_MouseHover);
            //
            // grpA6
            //
            this.grpA6.Controls.Add(this.btnOn6);
            this.grpA6.Controls.Add(this.btnOff6);
            this.grpA6.Controls.Add(this.chbA6);
            this.grpA6.Controls.Add(this.picA7);
            this.grpA6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grpA6.Location = new System.Drawing.Point(483, 22);
            this.grpA6.Name = "grpA6";
            this.grpA6.Size = new System.Drawing.Size(78, 85);
            this.grpA6.TabIndex = 204;
            this.grpA6.TabStop = false;
            this.grpA6.Text = "    A6        ";
            //
            // btnOn6
            //
            this.btnOn6.BackColor = System.Drawing.Color.Transparent;
            this.btnOn6.FlatAppearance.BorderSize = 0;
            this.btnOn6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOn6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOn6.FlatStyle = FlatStyle.Flat;
            this.btnOn6.ForeColor = System.Drawing.Color.Transparent;
            this.btnOn6.Image = ((System.Drawing.Image)(resources.GetObject("btnOn6.Image")));
            this.btnOn6.Location = new System.Drawing.Point(55, 30);
            this.btnOn6.Name = "btnOn6";
        }
    }
}
