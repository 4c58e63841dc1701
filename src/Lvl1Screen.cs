/*
 * Runs the bee level: the farmer, falling bees of three kinds, shots, hearts used as lives,
 * flowers and particle bursts, each kind kept in its own list. Entities call back into the screen
 * through the Get, Add and Remove methods; a removal only queues the object, and Update purges
 * each queue after that kind's loop. Each Update also rolls random spawns, and when the hearts run
 * out Dead shows the dead farmer and resets the game-wide level and total score. Clear empties
 * everything for a new run and restores three hearts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs{
	public class Lvl1Screen : GameScreen {
				
		/// <summary>
		/// The farm animation shows each of its 4 frames, 480 by 386 pixels laid side by side in
		/// Fondo4, for 10 seconds.
		/// </summary>
		private const float duracion_frame = 10f;
		float tiempo_animacion = 0;

		private const int total_frame = 4;
		private const int alto_frame = 386;
		private const int ancho_frame = 480;

		/// <summary>
		/// Level points: each escaping bee adds 300 until the total reaches 10000, and then Draw
		/// shows the level-passed text.
		/// </summary>
		public int Score = 0;
		private int num_frame = 0;
		
		/// <summary>
		/// Set to 1 once the five starting flowers have been planted on the first Update at level
		/// 1.
		/// </summary>
		public int IniFlor = 0;
			
		Farmer mFarmer;
		DeadFarmer mDeadFarmer;	
		List<Corazon> mCorazon;
			/// <summary>
			/// Each entity list has an ABorrar partner that collects the objects to delete, because
			/// removing from a List while a foreach walks it throws.
			/// </summary>
			List<Corazon> mCorazonABorrar;
			List<Flor> mFlor;
			List<Flor> mFlorABorrar;
		
		Fondo mFondo;
		
		Random mRandom2;
		
		//Disparo
		List<Disparo>	mDisparos;
		List<Disparo>	mDisparosABorrar;	
		 
		//Abejas	
		List<Abeja> mAbejas;
		List<Abeja> mAbejasABorrar;
		
		List<AbejaBad> mAbejasBad;
		List<AbejaBad> mAbejasBadABorrar;
		
		// Abeja Mutante
		List<AbejaMut> mAbejasMut;
		List<AbejaMut> mAbejasMutABorrar;
		List<Particle> particles;
		List<Particle> particlesToRemove;
	
		SpriteFont mVidasFont;
		SpriteFont mGameOverFont;
		/// <summary>
		/// Set to -5 when the hearts run out, which makes Dead and RemoveCorazon skip building a
		/// second dead farmer. Abeja only scores while this is above zero.
		/// </summary>
		public short Muerto;
		double spawnTime;
		
		Texture2D mFondo4;
		public Vector2 mDeadpos;
			
		
		public Lvl1Screen (MCBGame game)
		{			
			mGame		=	game;				
			mAbejas		= new	List<Abeja> ();
			mAbejasABorrar	=	new List<Abeja> ();
				
			mAbejasMut	= new	List<AbejaMut>	();
			mAbejasMutABorrar		=	new	List<AbejaMut>	();
				
			mAbejasBad	=	new	List<AbejaBad>  ();
			mAbejasBadABorrar = new	List<AbejaBad>	();
				
			mFarmer = new	Farmer	(this,game);
			mFondo	=	new	Fondo	(this,game);			
			mFlor	=	new	List<Flor>	();
			mFlorABorrar	=	new	List<Flor>	();
			mDisparos	=	new	List<Disparo>	();
			mDisparosABorrar	=	new	List<Disparo>	();
			mRandom2	=	new	Random	(System.DateTime.Now.Millisecond);
			mCorazon	=	new	List<Corazon> ();
			mCorazonABorrar	=	new	List<Corazon>	();
			particles = new List<Particle>();
			particlesToRemove = new List<Particle>();
			
			mDeadpos	=	Vector2.Zero;
		}

		public override	void	Initialize	(GraphicsDevice	device,	ContentManager	content)
		{
			base.Initialize	(device,content);
			mFarmer.Initialize	();			
			
			mFondo.Initialize	();
			
			// Hearts 0 to 2 are the three lives, and one bee of each kind starts the level.
			for	(int k=0;k<3;k++)
			{
				AddCorazon	(k);
			}
						
			AddAbejaBad	();
			AddAbejaMut	();
			AddAbeja	();
			
			
		}
		
		public	override	void	LoadContent	()
		{
			base.LoadContent();
			foreach	(Abeja	a	in	mAbejas)
			{
				a.LoadContent	();
			}
			
			foreach	(AbejaBad	b	in	mAbejasBad)
			{
				b.LoadContent	();
			}
			
			foreach	(AbejaMut	d	in	mAbejasMut)
			{
				d.LoadContent	();
			}
			foreach	(Corazon	f	in	mCorazon)
			{
				f.LoadContent	();
			}
			foreach	(Flor	g	in	mFlor)
			{
				g.LoadContent	();
			}
			
			mFarmer.LoadContent	();
			mFondo.LoadContent	();
			
			mVidasFont	=	mGame.Content.Load<SpriteFont>("Vidas");
			mGameOverFont	=	mGame.Content.Load<SpriteFont>("OVER");
			mFondo4	=	mGame.Content.Load<Texture2D>("Fondo4");
		}

		public	override	void	Update	(GameTime	gameTime)
		{
			mFarmer.Update	(gameTime);
			mFondo.Update	(gameTime);
			
			//Add Flores
			if (mGame.lvl==1 && IniFlor==0){
			for	(int	a=0;a<5;a++)
			{
				AddFlor	(a);
			}
				IniFlor = 1;
			}
			
			foreach	(Disparo	d	in	mDisparos)
			{
				d.Update	(gameTime);
			}
			
			foreach(	Disparo	d	in	mDisparosABorrar)
			{
				mDisparos.Remove (d);
			}
			mDisparosABorrar.Clear ();
			
			foreach (Abeja	a	in	mAbejas)
			{
				a.Update	(gameTime);
			}
			
			foreach(Abeja	a	in mAbejasABorrar)
			{
				mAbejas.Remove (a);
			}
			mAbejasABorrar.Clear();
			
			foreach (AbejaBad	b	in	mAbejasBad)
			{
				b.Update (gameTime);
			}	
			
			foreach(	AbejaBad	b	in	mAbejasBadABorrar)
			{
				mAbejasBad.Remove (b);
			}
			mAbejasBadABorrar.Clear ();
			
			//Abejas Mutantes
			foreach (AbejaMut	m	in	mAbejasMut)
			{
				m.Update (gameTime);
			}
			
			foreach (AbejaMut	m	in	mAbejasMutABorrar)
			{
				mAbejasMut.Remove (m);
			}
			mAbejasMutABorrar.Clear ();
			
			//Corazones
			foreach	(Corazon	o	in	mCorazon)
			{
				o.Update	(gameTime);
			}
			foreach	(Corazon	o	in	mCorazonABorrar)
			{
				mCorazon.Remove (o);
			}
			
			// Losing the last heart ends the game here, and Muerto is set to -5, so Dead builds the
			// dead farmer only once; it also stops escaped bees from scoring.
			if	(mCorazon.Count == 0)
			{
				Dead	();
				Muerto	=	-5;
			}

			mCorazonABorrar.Clear ();
			
			// Borrar 
			foreach	(Flor	f	in	mFlor)
			{
				f.Update	(gameTime);
			}
			foreach	(Flor	f	in	mFlorABorrar)
			{
				mFlor.Remove (f);
			}
			mFlorABorrar.Clear ();
			
			foreach (Particle	p	in	particles)
			{
				p.Update (gameTime);
			}

			foreach (Particle	particle	in	particlesToRemove)
			{
				particles.Remove (particle);
			}
			
			particlesToRemove.Clear();
			
			// A roll happens whenever more than 0.04 s has gathered, but only 0.02 is taken off.
			// At 60 frames per second the first roll comes on the third frame (0.05), which drops
			// the total to 0.03, and after that most frames roll.
			spawnTime	+=	gameTime.ElapsedGameTime.TotalSeconds;
			if (spawnTime > 0.04f)
			{
				// Each branch draws a fresh number, and at most one bee spawns per roll. At level
				// 1 the bonus is 0.001*0.5, so a bee has a 0.35% chance, then a mutant 0.45%, then
				// a bad bee 0.65%.
				if	(mRandom2.NextDouble () < 0.003 + 0.001*(Math.Floor ((double)mGame.lvl)/2))
				{
					AddAbeja	();
				}
				else	if	(mRandom2.NextDouble()	>	1-(0.004 + 0.001*(Math.Floor ((double)mGame.lvl)/2)))
				{
					AddAbejaMut	();
				}
				else	if	(mRandom2.NextDouble () < 0.006 + 0.001*(Math.Floor ((double)mGame.lvl)/2))
				{
					AddAbejaBad ();
				}
				
				spawnTime	-=	0.02f;
			}
			base.Update	(gameTime);
		}
		
		public	override	void	Draw	(GameTime	gameTime)
		{
			
			device.Clear (Color.Chocolate);
			spriteBatch.Begin	();
			mFondo.Draw	(spriteBatch);
			
			//Animacion Granja Mutante
			
			tiempo_animacion += (float)gameTime.ElapsedGameTime.TotalSeconds;
			
			// The timer is kept in Draw. The frame index wraps from 0 to 3, and frame 2 reads the
			// source rectangle starting at x = 960.
			if (tiempo_animacion>duracion_frame)
			{
				num_frame=(num_frame+1)%total_frame;
				tiempo_animacion-=duracion_frame;
			}
			
			spriteBatch.Draw(mFondo4, new Vector2(),
						new Rectangle(num_frame*(ancho_frame),0, 
			                          ancho_frame,alto_frame),Color.White,0f,Vector2.Zero,1f,SpriteEffects.None,0f);
			
			// Draw order sets the layering: background, farm animation, flowers, farmer, HUD,
			// hearts, bees, shots, particles, and last the end-of-level text on top.
			foreach	(Flor	f	in	mFlor)
			{
				f.Draw	(spriteBatch);
			}
			
			mFarmer.Draw	(spriteBatch);
			spriteBatch.DrawString	(mVidasFont, "Vidas:",new Vector2 (10,10), Color.Black);
			spriteBatch.DrawString	(mVidasFont, "Puntos:"+Score.ToString (),new Vector2 (300,10), Color.Black);
			foreach	(Corazon	o	in	mCorazon)
			{
				o.Draw	(spriteBatch);
			}
			foreach (Abeja	a	in	mAbejas)
			{
				a.Draw	(spriteBatch);
			}
			
			foreach	(AbejaMut	m	in	mAbejasMut)
			{
				m.Draw	(spriteBatch);
			}
			foreach	(AbejaBad	b	in	mAbejasBad)
			{
				b.Draw	(spriteBatch);
			}
			foreach	(Disparo	d	in	mDisparos)
			{
				d.Draw	(spriteBatch);
			}
			foreach	(Particle	p	in	particles)
			{
				p.Draw	(spriteBatch);
			}
			
			// The game-over text takes priority over the level-passed text when both could apply.
			if	(mDeadFarmer!=null)
			{
				mDeadFarmer.Draw	(spriteBatch);
				spriteBatch.DrawString	(mGameOverFont, "Fin del Juego",new Vector2 (50,250),Color.Black);
			}
			else if (Score >= 10000 ) 
			{
				spriteBatch.DrawString(mGameOverFont, "¡Nivel Superado!", new Vector2(50, 250), Color.Black);
			}
						
			spriteBatch.End	();
		}
		
		//Creacion de Abejas mutantes
		public	void	ConvertAbejaMut	(Vector2	pos)
		{
			AbejaMut	mut	=	new	AbejaMut	(this,mGame);
			mut.Initialize	();
			mut.LoadContent	();
			mut.SetPosition (pos);
			mAbejasMut.Add	(mut);
		}
		
		public	void	AddDisparo	(Vector2	position)
		{
			// Shots on screen are capped at mGame.num_shot and extra requests are dropped; Splas
			// raises the cap after a level-2 score over 10000.
			if (mDisparos.Count < mGame.num_shot)
			{
				Disparo	dis	= new	Disparo	(this,mGame);
				dis.Initialize	();
				dis.LoadContent ();
				dis.SetPosition	(position);
				mDisparos.Add	(dis);
			}
		}
		
		public	void	RemoveDisparo	(Disparo	d)
		{
			mDisparosABorrar.Add (d);
		}
		
		public	void	AddAbeja	()
		{
			Abeja	abeja = new	Abeja (this,mGame);
			abeja.Initialize	();
			abeja.LoadContent	();
			abeja.SetPositionUp	();
			mAbejas.Add	(abeja);
		}
		
		public	void	RemoveAbeja	(Abeja	a)
		{
			mAbejasABorrar.Add (a);
		}
		
		public	void	AddAbejaBad	()
		{
			AbejaBad	abejaBad = new	AbejaBad	(this,mGame);
			abejaBad.SetPositionUp	();
			abejaBad.Initialize	();
			abejaBad.LoadContent	();
			
			mAbejasBad.Add	(abejaBad);
		}
		
		public	void	RemoveAbejaBad	(AbejaBad	b)
		{
			mAbejasBadABorrar.Add (b);
		}
		
		public	void	AddAbejaMut	()
		{
			AbejaMut	abejaMut	= new	AbejaMut	(this,mGame);
			abejaMut.Initialize	();
			abejaMut.LoadContent	();
			abejaMut.SetPositionUp	();
			mAbejasMut.Add	(abejaMut);
		}
		
		public	void	RemoveAbejaMut	(AbejaMut	m)
		{
			mAbejasMutABorrar.Add (m);
		}
		
		
		public	void	AddCorazon	(int	k)
		{
			Corazon	corazon = new	Corazon	(this,mGame);
			corazon.Initialize	();
			corazon.LoadContent	();
			corazon.SetPositionCorazon	(k);
			
			mCorazon.Add	(corazon);
		}
		
		/// <summary>
		/// Queues the last heart in the list. Two hits in the same frame queue that same heart
		/// twice, so only one life is lost.
		/// </summary>
		public	void	RemoveCorazon	()
		{
			if (mCorazon.Count!=0)
			{
			Corazon	c = mCorazon.Last();
			mCorazonABorrar.Add	(c);
			}
			
			else if (Muerto!=-5)
			{
				// With no hearts left and game over not yet handled, this builds the dead farmer
				// and sets Muerto to 0, not -5.
				Dead();
				Muerto	=	0;
			}
		}
		
		/// <summary>
		/// A k of 5 or less picks a preset flower slot. A larger k is an x coordinate at y 760, so
		/// a bee falling at x 240 plants a flower at (240, 760).
		/// </summary>
		public	void	AddFlor	(int k)
		{
			Flor	flor = new	Flor	(this,mGame);
			flor.Initialize	();
			flor.LoadContent	();
			if (k>5) flor.SetPosition (new Vector2(k,760));
			else flor.SetPositionFlor	(k);
			
			mFlor.Add	(flor);
		}
		
		public	void	RemoveFlor	(Flor	f)
		{
			mFlorABorrar.Add	(f);
		}
		
		
		public	Farmer	GetFarmer	()
		{
			return	mFarmer;
		}
		
		public	DeadFarmer	GetDeadFarmer	()
		{
			return	mDeadFarmer;
		}
		
		public	List<Disparo>	GetDisparos()
		{
			return	mDisparos;
		}
		
		public	List<Abeja> GetAbejas ()
		{
				return	mAbejas;
		}
		
		public	List<AbejaMut>	GetAbejasMut	()
		{
			return	mAbejasMut;
		}
		
		public	List<AbejaBad> GetAbejasBad()
		{
			return	mAbejasBad;
		}
		
		//Metodo en el caso que sea eliminado el farmer
		public	void	Dead	()
		{
			// Guarded by Muerto so the dead farmer is built only once; it also resets the
			// game-wide total score and sets the level back to 1.
			if	(Muerto	!=	-5)
			{
				mDeadFarmer	=	new	DeadFarmer	(this,mGame);	
				mDeadFarmer.Initialize	();
				mDeadFarmer.LoadContent	();
				mGame.scoreTotal	=	0;
				mGame.lvl	=	1	;  //Reinicio de Puntuacion y Nivel 
			}
		}	
		
		
		public	void	AddParticles (Vector2	position,Vector2	speed)
		{
			// The upper bound of Next is exclusive, so each burst has 25 to 39 particles.
			int numberOfParticles = mRandom2.Next(25,40);
			for (int i=0;i<numberOfParticles;i++)
			{
				AddOneParticle (position,speed);
			}
		}
		
		private	void	AddOneParticle (Vector2	position,Vector2	speed)
		{
			Particle	particle = new Particle	(this,mGame);
			particle.Initialize	();
			particle.LoadContent	();
			particle.SetPosition (position);
			Vector2	particleSpeed;
			// GetRandom() - 1 lies in [-0.5, 0.5), so after scaling by 50 each axis speed lies in
			// [-25, 25).
			particleSpeed.X	= (float)GetRandom ()-1;
			particleSpeed.Y	=	(float)GetRandom () - 1;
			particleSpeed *=	50;
			particle.SetSpeed (particleSpeed);
			particles.Add (particle);
		}
		
		public	void	RemoveParticle	(Particle	particle)
		{
			particlesToRemove.Add (particle);
		}
		
		
		/// <summary>
		/// NextDouble lies in [0, 1), so this returns a value in [0.5, 1.5).
		/// </summary>
		public	double	GetRandom	()
		{
			return	mRandom2.NextDouble()+0.5;
		}
		
		//Metodo de limpiar en caso es iniciado el siguiente nivel con todo el contenido eliminado
		public	void	Clear() 
			{
				mDisparosABorrar.Clear ();
				mDisparos.Clear ();
				mAbejasABorrar.Clear ();
				mAbejas.Clear ();
				mAbejasBad.Clear ();
				mAbejasBadABorrar.Clear ();
				mAbejasMut.Clear ();
				mAbejasMutABorrar.Clear ();
				mFlor.Clear ();
				mFlorABorrar.Clear ();
				mCorazon.Clear ();
				mCorazonABorrar.Clear ();
				for (int k=0;k<3;k++)
				{
					AddCorazon(k);
				}
				
				mDeadFarmer = null;
				Score = 0;
			}
	}
}
