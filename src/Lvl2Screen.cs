/*
 * Runs the level-two round of flies and lice. Update advances Splas, then every fly and every
 * louse, and only after each loop drops the bugs queued by RemoveMosca or RemovePiojo, so a bug
 * may ask for its removal while its list is being walked. While minuto is below tiempo the clock
 * runs and spawn rolls add bugs; once it reaches tiempo both stop and Draw shows the "Toca para
 * seguir" prompt. Clear empties only the bug lists, so callers reset minuto and Score2 themselves.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs{
	/// <summary>
	/// Level-two screen. Flies and lice each have a live list and a pending-removal list, as in
	/// Lvl1Screen; Splas swats them until minuto reaches tiempo.
	/// </summary>
	public class Lvl2Screen : GameScreen {
		
		/// <summary>
		/// Seconds played this round; public, and the tests set it directly to start or end a
		/// round.
		/// </summary>
		public float minuto = 0;
		public float tiempo = 60;
		public int Score2 = 0;
		
		Splas	mSplas;
		List<Corazon2> mCorazon;
		
		List<Mosca> mMoscas;
		List<Mosca> mMoscasABorrar;
		
		List<Piojo> mPiojos;
		List<Piojo> mPiojosABorrar;
		
		Random mRandom3;
		/// <summary>
		/// Seconds gathered toward the next spawn roll.
		/// </summary>
		double spawnTime;
		
		SpriteFont mVidasFont;
		SpriteFont mGameOverFont;
		Texture2D mFondo;
		
		public Lvl2Screen (MCBGame game)
		{
			mGame		=	game;
			mSplas	=	new	Splas	(this,game);
			mCorazon	=	new	List<Corazon2> ();
			mMoscas	=	new	List<Mosca>	();
			mMoscasABorrar	=	new	List<Mosca>	();
			mPiojos	=	new	List<Piojo>	();
			mPiojosABorrar	=	new	List<Piojo>	();
			mRandom3	=	new	Random	(System.DateTime.Now.Millisecond);
		}
		
		public override	void	Initialize	(GraphicsDevice	device,	ContentManager	content)
		{
			base.Initialize	(device,content);
			mSplas.Initialize	();
			
			// Three hearts, each told its slot 0, 1 or 2 by SetPositionCorazon.
			for	(int k=0;k<3;k++)
			{
				Corazon2	corazon	=	new	Corazon2	(this,mGame);
				corazon.Initialize	();
				corazon.SetPositionCorazon	(k);
				mCorazon.Add	(corazon);
			}
			
			// Each bug loads its own texture in AddMosca or AddPiojo, so these six can be made
			// before this screen's LoadContent.
			for	(int k=0;k<3;k++)
			{
				AddMosca	();
				AddPiojo	();
			}
		}
		
		public	override	void	LoadContent	()
		{
			base.LoadContent();
			mSplas.LoadContent	();
			foreach	(Corazon2	c	in	mCorazon)
			{
				c.LoadContent	();
			}
			
			mVidasFont	=	mGame.Content.Load<SpriteFont>("Vidas");
			mGameOverFont	=	mGame.Content.Load<SpriteFont>("OVER");
			mFondo	=	mGame.Content.Load<Texture2D>("Fondo2");
		}
		
		public	override	void	Update	(GameTime	gameTime)
		{
			mSplas.Update	(gameTime);
			
			foreach	(Mosca	m	in	mMoscas)
			{
				m.Update	(gameTime);
			}
			foreach	(Mosca	m	in	mMoscasABorrar)
			{
				mMoscas.Remove (m);
			}
			mMoscasABorrar.Clear ();
			
			foreach	(Piojo	p	in	mPiojos)
			{
				p.Update	(gameTime);
			}
			foreach	(Piojo	p	in	mPiojosABorrar)
			{
				mPiojos.Remove (p);
			}
			mPiojosABorrar.Clear ();
			
			// The round clock and the spawn rolls run only while time remains.
			if	(minuto < tiempo)
			{
				minuto	+=	(float)gameTime.ElapsedGameTime.TotalSeconds;
				spawnTime	+=	gameTime.ElapsedGameTime.TotalSeconds;
				// At most one roll a frame however large spawnTime grows. Passing 0.04 takes away
				// only 0.02: at about 0.0167 s a frame it goes 0.0167, 0.0333, 0.05, rolls, drops
				// to 0.03, reaches 0.0467 and rolls again.
				if (spawnTime > 0.04f)
				{
					// A fly comes with chance 0.005 per roll; a louse needs the fly draw to miss
					// and its own draw to hit, about 0.004975.
					if	(mRandom3.NextDouble () < 0.005)
					{
						AddMosca	();
					}
					else	if	(mRandom3.NextDouble () < 0.005)
					{
						AddPiojo	();
					}
					spawnTime	-=	0.02f;
				}
			}
			base.Update	(gameTime);
		}
		
		public	override	void	Draw	(GameTime	gameTime)
		{
			device.Clear (Color.Chocolate);
			spriteBatch.Begin	();
			spriteBatch.Draw	(mFondo, Vector2.Zero, Color.White);
			
			spriteBatch.DrawString	(mVidasFont, "Vidas:",new Vector2 (10,10), Color.Black);
			foreach	(Corazon2	c	in	mCorazon)
			{
				c.Draw	(spriteBatch);
			}
			foreach	(Mosca	m	in	mMoscas)
			{
				m.Draw	(spriteBatch);
			}
			foreach	(Piojo	p	in	mPiojos)
			{
				p.Draw	(spriteBatch);
			}
			mSplas.Draw	(spriteBatch);
			
			spriteBatch.DrawString	(mVidasFont, "Puntos:"+Score2.ToString (),new Vector2 (300,10), Color.Black);
			// Whole seconds left, truncated, so 12.7 shows 12; Max keeps the count at 0 if minuto
			// has gone past tiempo.
			spriteBatch.DrawString	(mVidasFont, "Tiempo:"+Math.Max (0,(int)(tiempo-minuto)).ToString (),new Vector2 (300,40), Color.Black);
			
			if	(minuto >= tiempo)
			{
				spriteBatch.DrawString	(mGameOverFont, "Toca para seguir",new Vector2 (50,250),Color.Black);
			}
			spriteBatch.End	();
		}
		
		public	void	AddMosca	()
		{
			Mosca	mosca	=	new	Mosca	(this,mGame);
			mosca.Initialize	();
			mosca.LoadContent	();
			mosca.NewRandomPosition	();
			mMoscas.Add	(mosca);
		}
		
		/// <summary>
		/// Only queues the fly; Update removes it after its next pass. Queuing one twice does no
		/// harm, as the second List.Remove finds nothing.
		/// </summary>
		public	void	RemoveMosca	(Mosca	m)
		{
			mMoscasABorrar.Add (m);
		}
		
		public	void	AddPiojo	()
		{
			Piojo	piojo	=	new	Piojo	(this,mGame);
			piojo.Initialize	();
			piojo.LoadContent	();
			piojo.NewRandomPosition	();
			mPiojos.Add	(piojo);
		}
		
		public	void	RemovePiojo	(Piojo	p)
		{
			mPiojosABorrar.Add (p);
		}
		
		public	List<Mosca>	GetMoscas	()
		{
			return	mMoscas;
		}
		
		public	List<Piojo>	GetPiojos	()
		{
			return	mPiojos;
		}
		
		/// <summary>
		/// Returns a value in [0, 1).
		/// </summary>
		public	double	GetRandom2	()
		{
			return	mRandom3.NextDouble();
		}
		
		/// <summary>
		/// max is exclusive, so GetRandom3(0, 3) gives 0, 1 or 2; a max below min throws.
		/// </summary>
		public	int	GetRandom3	(int	min,	int	max)
		{
			return	mRandom3.Next(min,max);
		}
		
		//Limpia moscas y piojos antes de la siguiente ronda
		public	void	Clear	()
		{
			mMoscas.Clear ();
			mMoscasABorrar.Clear ();
			mPiojos.Clear ();
			mPiojosABorrar.Clear ();
		}
	}
}
