using UnityEngine;

public class TileCollision : MonoBehaviour {
	
	//game objects - platform, walls, ramps
	public GameObject Plat;
	/// <summary>
	/// Holds this tile's current overlay or placed platform; each clone from OnMouseEnter replaces
	/// the reference.
	/// </summary>
	private GameObject PlatStore;
	public GameObject WallRi;
	private GameObject WallStoreR;
	public GameObject WallLe;
	private GameObject WallStoreL;
	public GameObject Ramp;
	private GameObject RampStore;

	//flags that describe which specific items have been place on screen.
	//the multiple bools are for the left and right walls because they are
	//specific to the appropriate character that faces that appropriate direction
	private bool WallR;
	private bool WallL;
	private bool RampfaceR;
	/// <summary>
	/// These flags are per tile. Once set, that item is never cleared by OnMouseExit or cloned
	/// again by OnMouseEnter.
	/// </summary>
	private bool platplaced;
	private bool rampplaced;

	//flag that says which game object we can build
	private int build;
	
	
	private Quaternion RampRotation;
	//for storing prefabs to the game if they are built

	//texture of placement overlays
	public Texture hoverTex;
	public Material placeMat;
	
	// Use this for initialization
	void Start () {

		//set flags at the start of the game based on wheter we have build the game object or not
		platplaced = false;
		rampplaced = false;

		//make sure our if statement never have WallR false and WallRi true in the same spot
		WallR = false;
		WallL = false;
		
		//make sure ramp is of appropriate degree
		RampRotation = new Quaternion (0, 0, 45, 0);
		
	}
	
	
	void Update () {
	}
	/// <summary>
	/// build here is the value cached by this tile's last OnMouseOver, and it is 0 before the first
	/// one.
	/// </summary>
	void OnMouseEnter(){

		//Build instruction for bulding platforms
		if (build == 0 && platplaced == true) { //check to see if the build instruction and flag signal a platform has already been placed before, do nothing if true.
		} else if (build == 0 && platplaced == false) { //if platform hasn't been placed before clone on screen a platform overlay
			
	
			//clone platform to be built. make it transparent and disable its collider box
			PlatStore = Instantiate(Plat, transform.position-new Vector3(0, TileScript.TScale.y/2, 1), transform.rotation);	
			// The collider stays off while previewing, so the overlay neither catches the mouse
			// ray meant for the tile nor collides until it is placed.
			PlatStore.GetComponent<BoxCollider> ().enabled = false;

		//build instruction for right walls
		} else if (CharacterScript.moveRight == true && build == 1 && WallR == true) { //check to see if the build instruction and flag signal a wall has already been placed before, do nothing if true.

		

		//build instruction for left walls
        } else if (CharacterScript.moveRight == false && build == 1 && WallL == true) { //check to see if the build instruction and flag signal a wall has already been placed before, do nothing if true.

	
		
		} else if (CharacterScript.moveRight == true && build == 1 && WallR == false) { //if the wall has not been placed before, clone a wall overlay for the player
			
	
			//build overlay. make transparent and disable collider and make a right wall overlay
			WallStoreR = Instantiate(WallRi, transform.position+new Vector3(TileScript.TScale.x/2, 0, -1), transform.rotation);	
			// The right wall sits half a tile right of centre; the left wall below sits half a
			// tile left.
			WallStoreR.GetComponent<BoxCollider> ().enabled = false;
		} else if (CharacterScript.moveRight == false && build == 1 && WallL == false) {
			

			//build overlay. make transparent and disable collider and make a left wall overlay

			WallStoreL = Instantiate(WallLe, transform.position-new Vector3(TileScript.TScale.x/2, 0, 1), transform.rotation);	
			WallStoreL.GetComponent<BoxCollider> ().enabled = false;
        } else if (build == 2 && rampplaced == true) { //ramp is facing the right and build instruction and flag signal ramp has been placed before, do nothing.
			//only need one flag for ramps now that BOTH platform and ramp can be flipping for both actors
		} else if (build == 2 && rampplaced == false) { //if ramp hasn't been placed before on screen, clone a ramp overlay that is either left- or right-facing per actor choice

	
			//Left or right-facing?
			if(CharacterScript.moveRight == true){
			RampStore = Instantiate(Ramp, transform.position-new Vector3(0, 0, 1), TileScript.RampR);	
			RampfaceR = true;
			} else {
				// For a rotation about z alone, negating z gives the same angle the other way,
				// mirroring the ramp.
				Quaternion Rampfacer = TileScript.RampR;
				Rampfacer.z = -Rampfacer.z;
				RampStore = Instantiate(Ramp, transform.position-new Vector3(0, 0, 1), Rampfacer);	
				RampfaceR = false;
			}
			//disable collider
			RampStore.GetComponent<BoxCollider> ().enabled = false;
		}
		
	}
	
	void OnMouseOver(){

		//Rampfacer helps event funciton determine where to make ramp appear based on which character we are playing as
	if (CharacterScript.moveRight == true) {
			// Refreshed every frame so the ramp facing follows the current character direction.
			RampfaceR = true;} else {RampfaceR = false;}

		//get build instruction
		build = GeneralScript.BUILD;
		//change mouse ent behavior based on build situation

		//Build app;ied to platforms
		if (build == 0 && platplaced == true) {
			//Destroy Prefabs that aren't choosen if a platform was already placed with prefabs to collide with
			if (WallStoreR != null && WallR != true) {
				// Only the first stale overlay in this chain is removed per frame. OnMouseOver
				// repeats on every hovered frame, so the rest go on later frames.
				Destroy (WallStoreR);
			} else if (WallStoreL != null && WallL != true) {
				Destroy (WallStoreL);
			} else if (RampStore != null && rampplaced != true) {
				Destroy (RampStore);
			} else {
				print ("returning0");
				// With nothing left to clear, the rest of the frame is skipped, including click
				// placement.
				return;
			}
		} else {
			//Build applied to floor, we destroy the walls until the floor is built or build the floor when hitting a wall before it
			//comments on each if statement describes the actions intended for it.
			if (build == 0) {
		
				//We have a situation where the player has a wall but not a floor, if the wall is to his left, destroy the wall
				//and build the floor, else just destroy the wall and build in the new position.

				if (WallStoreR != null && PlatStore == null) {
					// Either way, OnMouseEnter then builds the platform overlay, since build is 0
					// and no platform is placed.
					if(WallR == true){
						OnMouseEnter ();
				} else {
						Destroy (WallStoreR);
						OnMouseEnter ();
					}
					//Do the same for if the wall is to the character's right
				} else if (WallStoreL != null && PlatStore == null) {
					if(WallL == true){
						OnMouseEnter ();
					} else {
						Destroy (WallStoreL);
						OnMouseEnter ();
					}
				//We have a situation where the player has a ramp but not a floor, destroy the ramp
				//and build the floor, else just destroy the ramp and build in the new position.
					
			} else if (RampStore != null && PlatStore == null) {
					if(rampplaced == true){
						OnMouseEnter ();
				} else {
						Destroy (RampStore);
						OnMouseEnter ();
					}
					//Clean up occurs after message to unplaced structures has been delervered.
				} else if (WallStoreR != null && WallR != true) {
						Destroy (WallStoreR);
				} else if (WallStoreL != null && WallL != true) {
						Destroy (WallStoreL);
				} else if (RampStore != null && rampplaced != true) {
						Destroy (RampStore);
		}
			//now that player has the floor AND the wall on top of floor build
			PlatStore.GetComponent<MeshRenderer>().material.mainTexture = hoverTex;
		}
		}

		//Build applied to walls.
		
		//right wall
		//if the right wall has already been placed, destroy the first unplaced overlay
		if (build == 1 && CharacterScript.moveRight == true && WallR == true) {

			if (PlatStore != null && platplaced != true) {
				Destroy (PlatStore);
			} else if (RampStore != null && rampplaced != true) {
				Destroy (RampStore);
			} else if (WallStoreL != null && WallL != true) {
				Destroy (WallStoreL);
			} else {
				print ("returning1");
				return;
			}

			//the left wall has already been placed, Destroy the unplaced platform or ramp and the right wall if built
        } else if (build == 1 && CharacterScript.moveRight == false && WallL == true) {
			if (PlatStore != null && platplaced != true) {
				Destroy (PlatStore);
			} else if (RampStore != null && rampplaced != true) {
				Destroy (RampStore);
			} 

			// This runs whether or not a platform or ramp was just removed, and returns when no
			// unplaced right wall remains.
			if (WallStoreR != null && WallR != true) {
				Destroy (WallStoreR);
			}  else {
				print ("returning2");
				return;
			}
		}
		
		//right wall
		if (build == 1 && CharacterScript.moveRight == true) {
			// WallStoreR is null here, so OnMouseEnter supplies the right wall overlay.
			if (PlatStore != null && WallStoreR == null) {
				//we need to build a wall, check to see if the platform is built.
				if (platplaced == true) {
						//it is, so we move on and make it an object we can build on top of
						OnMouseEnter ();
			} else {
						//it aint build! destroy the floor to make room.
						Destroy (PlatStore);
						OnMouseEnter ();
					}
				} else if (RampStore != null && WallStoreR == null) {
					if (rampplaced == true) {
						OnMouseEnter ();
					} else {
						Destroy (RampStore);
						OnMouseEnter ();
					}
				} else if (WallStoreL != null && WallStoreR == null) {
					if (WallL == true) {
						OnMouseEnter ();
					} else {
						Destroy (WallStoreL);
						OnMouseEnter ();
					}
					//Clean up for unplaced items, already delivered messages to unplaced items.
				} else if (PlatStore != null && platplaced != true) {
					Destroy (PlatStore);
				} else if (RampStore != null && rampplaced != true) {
					Destroy (RampStore);
				} else if (WallStoreL != null && WallL != true) {
					Destroy (WallStoreL);
				}

				//when everything is placed or not and we are left with a thing to be built, apply appropriate coloring.
				WallStoreR.GetComponent<MeshRenderer> ().material.mainTexture = hoverTex;
		
				//left wall
				//repeat the same steps as shown above.
			} else if (build == 1 && CharacterScript.moveRight == false) {
				if (PlatStore != null && WallStoreL == null) {
					if (platplaced == true) {
						OnMouseEnter ();
					} else {
						Destroy (PlatStore);
						OnMouseEnter ();
					}
				} else if (RampStore != null && WallStoreL == null) {
					if (rampplaced == true) {
						OnMouseEnter ();
					} else {
						Destroy (RampStore);
						OnMouseEnter ();
					}
				} else if (WallStoreR != null && WallStoreL == null) {
					if (WallR == true) {
						OnMouseEnter ();
					} else {
						Destroy (WallStoreR);
						OnMouseEnter ();
					}
				} else if (PlatStore != null && platplaced != true) {
					Destroy (PlatStore);
				} else if (RampStore != null && rampplaced != true) {
					Destroy (RampStore);
				} else if (WallStoreR != null && WallR != true) {
					Destroy (WallStoreR);
				}
				WallStoreL.GetComponent<MeshRenderer> ().material.mainTexture = hoverTex;
			}
		
		//ramp
        if (build == 2 && rampplaced == true) { //we have a ramp but no coloring
			// With a ramp already placed, only stale platform or wall overlays are cleared, one
			// per frame.
			if (PlatStore != null && platplaced != true) {
				Destroy (PlatStore);
			}  else if (WallStoreR != null && WallR != true) {
				Destroy (WallStoreR);
			} else if (WallStoreL != null && WallL != true) {
				Destroy (WallStoreL);
			} else {
				return;
			}
		
			//this is where the real magic begins, we need to clear the space the player wants to build in OR build the ramp before we apply it.
        } else if (build == 2) {
			// This is not else-linked to the wall checks below, so a platform and a wall can both
			// be handled in one frame.
			if (PlatStore != null && RampStore == null) {
				if (platplaced == true) {
						OnMouseEnter ();
			} else {
						Destroy (PlatStore);
						OnMouseEnter ();
					}
				}
				if (WallStoreR != null && RampStore == null) {
					if (WallR == true) {
							OnMouseEnter ();
					} else {
						Destroy (WallStoreR);
						OnMouseEnter ();
					}
				} else if (WallStoreL != null && RampStore == null) {
					if (WallL == true) {
							OnMouseEnter ();
					} else {
						Destroy (WallStoreL);
						OnMouseEnter ();
					}
				} else if (WallStoreR != null && WallR != true) {
						Destroy (WallStoreR);
				} else if (WallStoreL != null && WallL != true) {
						Destroy (WallStoreL);
				} else if (PlatStore != null && platplaced != true) {
						Destroy (PlatStore);
				}
				//ramp coloring
				//ramp faces right
				if (RampfaceR == true) {

					// The ramp overlay is destroyed and recloned every frame, so its facing tracks
					// moveRight while hovered.
					if (RampStore != null) {
						Destroy (RampStore);
					}
					OnMouseEnter ();
					RampStore.GetComponent<MeshRenderer> ().material.mainTexture = hoverTex;
					//ramp faces left
				} else if (RampfaceR == false) {
					if (RampStore != null) {
						Destroy (RampStore);
					}
					OnMouseEnter ();
					RampStore.GetComponent<MeshRenderer> ().material.mainTexture = hoverTex;
				}
			}
		

		
		//place objects on mouse click
		if (Input.GetMouseButtonDown (0)) {
			// GetMouseButtonDown is true only in the frame the button is pressed, so one click
			// places one item.
			print("do 4");
			//platform place
			if(build == 0){
				PlatStore.GetComponent<BoxCollider>().enabled = true; //enable collider
				// Assigning a new material replaces the hover-textured instance, so the placed
				// item loses the overlay texture.
				PlatStore.GetComponent<MeshRenderer> ().material = placeMat; //apply material
				// Marks the tile so OnMouseExit keeps the platform and OnMouseEnter makes no new
				// one.
				platplaced = true; //set flag that platform has been placed
				
		//right wall place
		}
			else if(build == 1 && CharacterScript.moveRight == true){
				print("right wall");
				WallStoreR.GetComponent<BoxCollider>().enabled = true;
				WallStoreR.GetComponent<MeshRenderer> ().material = placeMat;
				WallR = true;
			//left wall place
			} else if(build == 1 && CharacterScript.moveRight == false){
				print("left wall");
				WallStoreL.GetComponent<BoxCollider>().enabled = true;
				WallStoreL.GetComponent<MeshRenderer> ().material = placeMat;
				WallL = true;
			//ramp place
			} else if(build == 2){
				RampStore.GetComponent<BoxCollider>().enabled = true;
				RampStore.GetComponent<MeshRenderer> ().material = placeMat;
				rampplaced = true;}

		}
		
		
	}
	
	
	//when we exit the mouse over the box, remove the overlays for items that the player has not placed yet
	void OnMouseExit(){
		// Only the overlay for the current build type and direction is removed. Other overlays on
		// this tile stay until its next OnMouseOver clears them.
		if(build == 0 && platplaced == false){ //platform
			Destroy(PlatStore);
		}
		if(build == 1 && CharacterScript.moveRight == true && WallR == false){ //right walls
			Destroy(WallStoreR); //if mouse exits without placing object, we can get rid of the overlay
		}

		if(build == 1 && CharacterScript.moveRight == false && WallL == false){ //left walls
			Destroy(WallStoreL); //if mouse exits without placing object, we can get rid of the overlay
		}
		if(build == 2 && rampplaced == false){ //ramps
			Destroy(RampStore); //if mouse exits without placing object, we can get rid of the overlay
		}
	}
}
