/*
 * A label-based track bar built from two child labels: Slider, which is moved by setting its
 * bounds, and Bar, the track it moves along. Value clamps to Minimum..Maximum and places Slider at
 * val times moveRange pixels. moveRange is recomputed by SetRange and on resize. Mouse input is
 * turned back into a value by setValue, which snaps a pixel position to the nearest step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SmartAttendantConsole
{
	/// <summary>
	/// UserTrackBar에 대한 요약 설명입니다.
	/// </summary>
	///
	public class UserTrackBar : System.Windows.Forms.Label
	{
		
		public System.Windows.Forms.Label Slider = new System.Windows.Forms.Label();
		public System.Windows.Forms.Label Bar = new System.Windows.Forms.Label();
		
		/// <summary>
		/// Holds pixels per value step, Bar.Width / Maximum, so a 200-pixel bar with Maximum 100
		/// gives 2. While Maximum is 0 this is infinite or NaN, but Value then clamps to 0 and
		/// takes the Maximum branch, so it is not used.
		/// </summary>
		public double moveRange;

		public int Maximum;				// 위 변수들은 트랙바 이펙트, 최대치, 최소치
		public int Minimum;				// 트랙바 위치와 관련된 내용..	
		
		public int val;

		private bool isMouseDown	;


		public UserTrackBar()
		{
			
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint,true);
			SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer,true);
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint,true);
			SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw,true);
			
			initialize(); //함수
			// Minimum and Maximum are both still 0 here, so Value is 0 and the Maximum branch
			// places the slider at the bar's right end.
			Value = Minimum;
		}
		
		
		//초기값 설정
		private void initialize()
		{
		    Slider.SuspendLayout();
            Bar.SuspendLayout();
            this.SuspendLayout();



            // 
            // Slider
            // 
            Slider.Location = new System.Drawing.Point(0, 0);
            Slider.Size = new System.Drawing.Size(18, 10);
            Slider.BackColor = Color.Orange;
            this.Slider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Slider_MouseDown);
            this.Slider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Slider_MouseMove);
            this.Slider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Slider_MouseUp);
            // 
            // Bar
            // 
            Bar.Location = new System.Drawing.Point(5, 5);
            Bar.Size = new System.Drawing.Size(this.Width, 10);
            Bar.BackColor = Color.White;
            this.Bar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Bar_MouseUp);
            this.Bar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bar_MouseDown);

            // 
            // UserTrackBar
            // 
            this.BackColor = System.Drawing.Color.Violet;
            this.Controls.Add(this.Slider);
            this.Controls.Add(this.Bar);
			this.Resize += new System.EventHandler(this.UserTrackBar_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserTrackBar_MouseUp);


            Slider.ResumeLayout(false);
            Bar.ResumeLayout(false);
            this.ResumeLayout(false);
            
		}
		

		protected override void Dispose(bool disposing)
		{
			this.Hide();

			base.Dispose (disposing);
		}


		//트랙바 위치 이동에 대해여.. 
		public int Value       //바의 위치 값이 변함.
		{
			get
			{
				return val;
			}
		

			set
			{	
				val = value ;
				if (val > Maximum)
					val = Maximum;
				if (val < Minimum)
					val = Minimum;
				
				int tmp;
				// The end values are tested before the scaled position, so they put the slider
				// flush against each end of the bar. When Minimum equals Maximum, the right end
				// wins.
				if (val == Maximum)       //맥스값 끝에 넣으면 배경이미지에서 슬라이드에 스킨이 없는 부분을 채움.
				{
					Slider.SetBounds(Bar.Bounds.X + Bar.Width - Slider.Width, Bar.Bounds.Y, Slider.Width, Slider.Height);
				}
				else if (val == Minimum)
				{
					Slider.SetBounds(Bar.Bounds.X, Bar.Bounds.Y, Slider.Width, Slider.Height);
				}
				else
				{
					// Intermediate values are scaled and kept at least one pixel inside the bar
					// ends; moveRange 2 and val 30 give x 60.
					tmp= (int)(val*moveRange);

					if (tmp > Bar.Bounds.X + Bar.Width - Slider.Width-1)
						tmp = Bar.Bounds.X + Bar.Width - Slider.Width-1;
					if (tmp < Bar.Bounds.X+1)
						tmp = Bar.Bounds.X+1;
					Slider.SetBounds(tmp, Bar.Bounds.Y, Slider.Width, Slider.Height);
				}

				Slider.Invalidate();
				
			} 
		}


		public void SetRange(int min, int max)	
		{
			//이값들을 주로 배경길이에 맞게 넣어 줌..
			Minimum = min;
			Maximum = max; 
			moveRange = (double)Bar.Width/(double)max;
			Value = val;
		}
		
		private void UserTrackBar_Resize(object sender, System.EventArgs e)
		{
			// Keeps the bar's left margin on both sides, so with X 5 and a control 210 wide the
			// bar becomes 200 wide.
			Bar.SetBounds(Bar.Bounds.X, Bar.Bounds.Y, (this.Width - Bar.Bounds.X*2), Bar.Height);

			moveRange = (double)Bar.Width/(double)Maximum;

			Value = val;
		}

		private void UserTrackBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any release on the control itself steps the value up by one, clamped at Maximum.
			// With the right button, the value then jumps to Maximum.
			Value = val+1;			
			
			if( e.Button == MouseButtons.Right)
				Value = Maximum;	//유저트랙바 클릭시 마우스 오른쪽 버튼 click시 최대값으로 바뀜.
		}

		private void Slider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            isMouseDown = true;
		}

		private void Slider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMouseDown)
			{
				// e.X is relative to Slider, so adding its X converts to control coordinates and
				// subtracting half its width centres it: a slider at 60 with width 18 and e.X 12
				// gives 63.
				int tmp = e.X + Slider.Bounds.X - Slider.Width/2;
				setValue(tmp);
			}
		}
		
		//마구 드래그 할 수 있게 롤백함. 2005.02.17
		public void setValue(int posX)
		{
			if(posX <= (moveRange/2 ) + Bar.Bounds.X) //paint 0
			{
				Value = Minimum;
				return;
			}
			
			// Scans linearly for the step whose window (i*moveRange - moveRange/2, i*moveRange +
			// moveRange/2] holds posX, so moveRange 2 and posX 63 give 31. Positions beyond the
			// last window give Maximum.
			for(int i = 0; i < Maximum; ++i)
			{
				double pxl = i * moveRange;
				if( posX <= pxl + (moveRange/2) && posX > pxl - (moveRange/2) )
				{
					Value = i;
					return;			
				}
			}
			
			Value = Maximum;
		}
		
		//포지션 X에 대한 밸류값 추출.
		public int getValueAtPosX(int posX)
		{
			if(posX <= (moveRange/2 ) + Bar.Bounds.X) //paint 0
			{
				return Minimum;
			}
			
			for(int i = 0; i < Maximum; ++i)
			{
				double pxl = i * moveRange;
				if( posX <= pxl + (moveRange/2) && posX > pxl - (moveRange/2) )
				{
					return i;
				}
			}
			return Maximum;
		
		}

		private void Slider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            isMouseDown = false;
		}

		private void Bar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// e.X is relative to Bar and goes to setValue unchanged.
			int tmp = e.X;
			setValue(tmp);
		}

		private void Bar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}


		public Label getBar()
		{
			return Bar;
		}

		public Label getSlider()
		{
			return Slider;
		}
	}
}
