/*
 * Reveals a sprite where the player touches. Start replaces the SpriteRenderer's sprite with an
 * editable copy of its texture, which is transparent in APPEAR mode. Update sends touches that hit
 * the foam collider to EatIt, which copies pixels from the original texture into the copy wherever
 * dummyTexture is fully opaque. CLICK mode fires once per touch through detected, while DRAG fires
 * on every moved frame.
 */
using UnityEngine;

public class AppearDisappearSpirite : MonoBehaviour {
	
	public enum ACTION { APPEAR, DISAPPEAR }
	
	public enum WORK_ON { CLICK, DRAG }
	
	public ACTION action = ACTION.DISAPPEAR;
	
	public Texture2D dummyTexture;
	
	private Texture2D maskedSprite;
	private Sprite originalSprite;
	private Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;
	
	private Color color = new Color(0, 0, 0, 0);
	private Color colorPixel;
	
	private Vector2 rectPositionMin;
	
	public WORK_ON workOn;
	
	private Vector2 touchPos;
	
	private float newAlphaVelue;

	public GameObject foam;

	private bool detected;

	void Start()
	{
		CreateDummySprite();
		
		Vector3 screenCentre = Camera.main.WorldToScreenPoint( transform.position );
		
		
		
	    // Bottom-left screen corner of the sprite: its screen-space centre minus half the texture
	    // size as scaled by AppController.getMWidth/getMHeight. EatIt subtracts this from the
	    // touch to get an offset inside the sprite.
	    rectPositionMin = new Vector2( screenCentre.x - AppController.getMWidth( maskedSprite.width ) / 2.0f, screenCentre.y - AppController.getMHeight( maskedSprite.height ) / 2.0f );
		
		
		
		
		switch( action ){
		case ACTION.APPEAR: newAlphaVelue = 1.0f; break;
		case ACTION.DISAPPEAR: newAlphaVelue = 0.0f; break;
		}
	}
	
	
	
	
	
	
	
	void CreateDummySprite()
	{
		originalSprite = GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = originalSprite.texture;
		
		int width = originalSpriteTexture.width;
		int height = originalSpriteTexture.height;
		
		
		maskedSpriteTexture = new Texture2D( width , height , TextureFormat.ARGB32, false );
		
		
		Color[] pixel = originalSprite.texture.GetPixels( 0, 0, width, height);
		if( action == ACTION.APPEAR ){
			// For APPEAR every copied pixel gets alpha 0, so the sprite starts invisible and is
			// revealed piece by piece; DISAPPEAR keeps the pixels as they are.
			for( int i=0 ; i < pixel.Length ; i++ ) pixel[i].a = 0.0f;
		}
		maskedSpriteTexture.SetPixels( pixel );
		maskedSpriteTexture.Apply();
		
		GetComponent<SpriteRenderer>().sprite = Sprite.Create( maskedSpriteTexture, originalSprite.rect , new Vector2( 0.5f, 0.5f ), 100.0f );
		
		
		maskedSprite = GetComponent<SpriteRenderer>().sprite.texture;
	}
	
	
	
	void Update()
	{
		if (Utility.isTouched()) {
			
			touchPos = Utility.getPositionVector2 ();
			
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && workOn == WORK_ON.CLICK && !detected) {
				Collider2D[] collider = Physics2D.OverlapPointAll (touchPos);
				for( int i = 0; i < collider.Length; i++)
				{
					if(collider[i] == foam.collider2D){
						// The screen-space mouse position is passed rather than touchPos, because
						// EatIt measures from rectPositionMin, which is in screen pixels.
						EatIt( new Vector2(Input.mousePosition.x,Input.mousePosition.y ) );
						detected = true;
						break;
					}
							
				}
				
			} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Moved&&workOn == WORK_ON.DRAG) {
				Collider2D[] collider = Physics2D.OverlapPointAll (touchPos);
				for( int i = 0; i < collider.Length; i++){
					if (collider[i] == foam.collider2D) {
						EatIt( new Vector2(Input.mousePosition.x,Input.mousePosition.y ) );
							detected = true;


						break;
					}
				}
				
			} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled) {
				if(detected){
					detected = false;
				}
				
			}
			
		} else {
			detected = false;
		}		
	}
	
	
	
	void EatIt( Vector2 touchPos )
	{
		
		switch( action ){
		case ACTION.APPEAR:
			
			Vector2 touchOnSprite = new Vector2((touchPos.x - rectPositionMin.x),(touchPos.y - rectPositionMin.y));
			// painting the pixels
			for( int i=0 ; i < dummyTexture.width ; i++ )
				for( int j=0 ; j < dummyTexture.height ; j++ )
				{
				
					// Texture pixel for brush pixel (i, j): the touch offset mapped through
					// getRWidth/getRHeight, shifted so dummyTexture is centred on it. For example,
					// a 32-wide brush at mapped x 100 covers x 84 to 115.
					Vector2 position = new Vector2( (AppController.getRWidth( touchOnSprite.x ) - dummyTexture.width/2 + i ), (AppController.getRHeight( touchOnSprite.y ) - dummyTexture.height/2 + j ) );

					
					// Only fully opaque brush pixels that land strictly inside the texture bounds
					// are copied from the original texture.
					if( dummyTexture.GetPixel( i, j ).a == 1.0f && position.x < maskedSprite.width && position.x > 0 && position.y < maskedSprite.height && position.y > 0 ){
						colorPixel = originalSpriteTexture.GetPixel( Mathf.CeilToInt( position.x ) , Mathf.CeilToInt( position.y ) );
						maskedSprite.SetPixel( Mathf.CeilToInt( position.x ), Mathf.CeilToInt( position.y ), colorPixel );
					}
				}
			maskedSprite.Apply();
			break;
			
		case ACTION.DISAPPEAR:
			break;
			
		}
	}
}
