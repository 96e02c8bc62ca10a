/*
 * Shows a borderless, topmost black window with a 2-pixel gray frame painted along its edges.
 * Callers can turn on double buffering, and can move or resize the window from any thread: calls
 * from another thread are passed to the window's own UI thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

public class FormResizeShape : Form {
    /// <summary>
    /// Initializes a new instance of the <see cref="FormResizeShape"/> class.
    /// </summary>
	public FormResizeShape() {
		InitializeComponent();
	}

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Dispose resoure
    /// </summary>
    /// <param name="disposing">Whether is disposing managed menmery</param>
    protected override void Dispose(bool disposing) {
        // The null check is needed because components starts as null and nothing in this class
        // ever assigns it.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Initialize component
    /// </summary>
    private void InitializeComponent() 
	{
        this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
        this.BackColor = System.Drawing.Color.Black;
        this.ClientSize = new System.Drawing.Size(896, 720);
        this.ControlBox = false;
        this.ForeColor = System.Drawing.Color.Red;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "Form1";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Form1";
        this.TopMost = true;
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
	}

    /// <summary>
    /// Form paint the borders
    /// </summary>
    private void Form1_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e) 
	{
		Brush		GrayBrush = new SolidBrush(Color.Gray);
		Pen			GrayPen = new Pen(GrayBrush, 2.0f);

		// Each edge is a 2-pixel strip measured from the form's outer Width and Height. With no
		// border these equal the client size, so at 896x720 the right strip starts at x=894 and
		// the bottom strip at y=718.
		e.Graphics.DrawRectangle (GrayPen, 0, 0, Width, 2);
		e.Graphics.DrawRectangle (GrayPen, 0, 0, 2, Height);
		e.Graphics.DrawRectangle (GrayPen, Width-2, 0, 2, Height);
		e.Graphics.DrawRectangle (GrayPen, 0, Height-2, Width, 2);
	}

	public void initDoubleBuffering()
	{
		// Together these styles make the form paint only in WM_PAINT, into an off-screen buffer,
		// by its own code. They also make it repaint fully on resize, so the frame follows the new
		// edges.
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.ResizeRedraw, true);
	}

	public delegate void m_evtSetBound(int x, int y, int width, int hight);

	public void setFormBound(int x, int y, int width, int hight)
	{
        // On the UI thread the bounds are set at once. On any other thread the method queues
        // itself through BeginInvoke with the same four values and returns before the form moves.
        if (!this.InvokeRequired)
        {
            this.SetBounds(x, y, width, hight);
        }
        else
        {
            m_evtSetBound setbound = new m_evtSetBound(setFormBound);
            object[] args = new object[4];
            args[0] = x;
            args[1] = y;
            args[2] = width;
            args[3] = hight;

            BeginInvoke(setbound, args);
        }
	}
}
