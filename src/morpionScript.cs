/*
 * Runs a two-player noughts-and-crosses board: each of nine cell objects gets its index at start,
 * and a move is recorded through Check, which writes the mover's mark into matrix, looks for three
 * in a row and flips the turn. Win scores the round once, labels winner and loser and disables the
 * cells. Reset clears the board for the next round, either through the Redo button or
 * automatically from Update once all nine cells are marked. Update also fades the Redo button in
 * or out following won, and hands both scores to RecapQuizz once the end screen reports it is
 * disappearing.
 */
using UnityEngine;
using UnityEngine.UI;

public class morpionScript : MonoBehaviour
{
		/// <summary>
		/// Cell objects in board order; Start and Reset index the first nine, so fewer than nine
		/// throws, and cases[i] must sit at row i/3, column i%3.
		/// </summary>
		public GameObject[] cases;
		/// <summary>
		/// Board state by cell index: 0 empty, 1 marked while histurn was true, 2 marked otherwise.
		/// </summary>
		public int[] matrix = new int[9];

		/// <summary>
		/// True when the player whose mark is 1 moves next; the first round starts with that
		/// player.
		/// </summary>
		public bool histurn;
	

		/// <summary>
		/// Set by Win and cleared by Reset; Update fades the Redo label in while it is true and out
		/// while it is false.
		/// </summary>
		public bool won;
		public GameObject text1;
		public GameObject text2;
		public int score1;
		public int score2;
		/// <summary>
		/// Stays true from the first Win of a round until Reset, so repeated Win calls for the same
		/// line score only once.
		/// </summary>
		public bool done;
		


		// Use this for initialization
		void Start ()
		{
				score1 = 0;
				score2 = 0;

				histurn = true;

				// Gives each cell its board index, which lines it up with the matching matrix
				// slot.
				for (int i = 0; i<9; i++) {
					cases [i].GetComponent<caseScript> ().id = i;
				}

				// Redo starts unclickable and transparent; Win enables it and Update fades it in.
				GameObject.Find ("Redo").collider.enabled = false;

				GameObject.Find ("Redo").GetComponent<TextMesh> ().color = new Color (255, 255, 255, 0);

				GameObject.Find ("score").GetComponent<TextMesh> ().text = score1.ToString ();
				GameObject.Find ("score1").GetComponent<TextMesh> ().text = score2.ToString ();

		}
	
		// Update is called once per frame
		void Update ()
		{
				// Moves the Redo label's alpha by 2 per second of frame time, up after a win and
				// down otherwise.
				if (won) {
						GameObject.Find ("Redo").GetComponent<TextMesh> ().color += new Color (0, 0, 0, 2 * Time.deltaTime);
				} else {
						GameObject.Find ("Redo").GetComponent<TextMesh> ().color -= new Color (0, 0, 0, 2 * Time.deltaTime);
				}



				// Counts cells no longer tapable; when the count reaches nine the board is full,
				// with or without a winner, and Reset starts a new round.
				int played = 0;
				foreach (GameObject cas in cases) {
						if (!cas.GetComponent<caseScript> ().tapable) {
								played++;
						}

						if (played == 9) {
								Reset ();

						}
				}


				// Copies score1 into herTotal and score2 into hisTotal while the end screen is
				// disappearing.
				if (GameObject.Find ("finir").GetComponent<EndScript> ().disapear) {
						GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().herTotal = score1;
						GameObject.Find ("RecapQuizz").GetComponent<RecapQuizz> ().hisTotal = score2;
				}

		}

	
		//methodes

		public void Check (int id)
		{



				// Records the move with the current player's mark; id must be 0 to 8 or the array
				// access throws.
				if (histurn) {
						matrix [id] = 1;
				} else {
						matrix [id] = 2;
			
				}


				//vérifa à cette étape si les cases sont gagnantes
				if (histurn) {
						// For every cell holding mark 1, tests the rows, columns and diagonals
						// passing through it, with cells numbered row by row (0 1 2 / 3 4 5 / 6 7
						// 8). A full top row is found from cells 0, 1 and 2 in turn, so Win runs
						// three times and done keeps the score at one point.
						for (int i = 0; i < 9; i++) {
								if (matrix [i] == 1) {
										if (i == 0) {
												if (matrix [i+1] == 1 && matrix [i+2] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i+3] == 1 && matrix [i+6] == 1) {
														Win (histurn); //croix vertical
												} else if (matrix [i+4] == 1 && matrix [i+8] == 1) {
														Win (histurn); //diagonale
												}	
										} else if (i == 1) {
												if (matrix [i-1] == 1 && matrix [i+1] == 1) {
														Win (histurn); //croix Horizontal
												} else if (matrix [i+3] == 1 && matrix [i+6] == 1) {
														Win (histurn); //croix vertical
												}
										} else if (i == 2) {
												if (matrix [i-2] == 1 && matrix [i-1] == 1) {
														Win (histurn);  //croix horizontal
												} else if (matrix [i+3] == 1 && matrix [i+6] == 1) {
														Win (histurn); //croix vertical
												} else if (matrix [i+2] == 1 && matrix [i+4] == 1) {
														Win (histurn); //croix diagonale
												}
										} else if (i == 3) {
												if (matrix [i+1] == 1 && matrix [i+2] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i-3] == 1 && matrix [i+3] == 1) {
														Win (histurn); //croix vertical
												}
										} else if (i == 4) {
												if (matrix [i-1] == 1 && matrix [i+1] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i+3] == 1 && matrix [i-3] == 1) {
														Win (histurn); //croix vertical
												} else if (matrix [i-4] == 1 && matrix [i+4] == 1) {
														Win (histurn); //croix diagonale
												}
										} else if (i == 5) {
												if (matrix [i-2] == 1 && matrix [i-1] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i+3] == 1 && matrix [i-3] == 1) {
														Win (histurn); //croix vertical
												}
										} else if (i == 6) {
												if (matrix [i+1] == 1 && matrix [i+2] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i-6] == 1 && matrix [i-3] == 1) {
														Win (histurn); //croix vertical
												} else if (matrix [i-2] == 1 && matrix [i-4] == 1) {
														Win (histurn); //croix diagonale
												}
										} else if (i == 7) {
												if (matrix [i-1] == 1 && matrix [i+1] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i-6] == 1 && matrix [i-3] == 1) {
														Win (histurn); //croix vertical
												}
										} else if (i == 8) {
												if (matrix [i-2] == 1 && matrix [i-1] == 1) {
														Win (histurn); //croix horizontal
												} else if (matrix [i-6] == 1 && matrix [i-3] == 1) {
														Win (histurn); //croix vertical
												} else if (matrix [i-4] == 1 && matrix [i-8] == 1) {
														Win (histurn); //croix diagonale
												}
										}


								}	
						}
				} else {
						// Same scan as above for mark 2, the player who moves when histurn is
						// false.
						for (int i = 0; i < 9; i++) {
								if (matrix [i] == 2) {
										if (i == 0) {
												if (matrix [i+1] == 2 && matrix [i+2] == 2) {
														Win (histurn); //croix horizontal
												} else if (matrix [i+3] == 2 && matrix [i+6] == 2) {
														Win (histurn); //croix vertical
												} else if (matrix [i+4] == 2 && matrix [i+8] == 2) {
														Win (histurn); //cone diagonale
												}	
										} else if (i == 1) {
												if (matrix [i-1] == 2 && matrix [i+1] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i+3] == 2 && matrix [i+6] == 2) {
														Win (histurn); //croix vertical
												}
										} else if (i == 2) {
												if (matrix [i-2] == 2 && matrix [i-1] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i+3] == 2 && matrix [i+6] == 2) {
														Win (histurn); //croix vertical
												} else if (matrix [i+2] == 2 && matrix [i+4] == 2) {
														Win (histurn); //croix diagonale
												}
										} else if (i == 3) {
												if (matrix [i+1] == 2 && matrix [i+2] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i-3] == 2 && matrix [i+3] == 2) {
														Win (histurn); //croix vertical
												}
										} else if (i == 4) {
												if (matrix [i-1] == 2 && matrix [i+1] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i+3] == 2 && matrix [i-3] == 2) {
														Win (histurn); //croix vertical
												} else if (matrix [i-4] == 2 && matrix [i+4] == 2) {
														Win (histurn); //croix diagonale
												}
										} else if (i == 5) {
												if (matrix [i-2] == 2 && matrix [i-1] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i+3] == 2 && matrix [i-3] == 2) {
														Win (histurn); //croix vertical
												}
										} else if (i == 6) {
												if (matrix [i+1] == 2 && matrix [i+2] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i-6] == 2 && matrix [i-3] == 2) {
														Win (histurn); //croix vertical
												} else if (matrix [i-2] == 2 && matrix [i-4] == 2) {
														Win (histurn); //croix diagonale
												}
										} else if (i == 7) {
												if (matrix [i-1] == 2 && matrix [i+1] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i-6] == 2 && matrix [i-3] == 2) {
														Win (histurn); //croix vertical
												}
										} else if (i == 8) {
												if (matrix [i-2] == 2 && matrix [i-1] == 2) {
														Win (histurn); //croix horizontale
												} else if (matrix [i-6] == 2 && matrix [i-3] == 2) {
														Win (histurn); //croix vertical
												} else if (matrix [i-4] == 2 && matrix [i-8] == 2) {
														Win (histurn); //croix diagonale
												}
										}
								}	
						}
				}



				// The turn flips even after a win; Reset keeps histurn, so the player who lost a
				// round opens the next one.
				histurn = !histurn;
				// After a win the turn labels stay as they were; otherwise the mover's label shows
				// the prompt and the other is cleared.
				if (!won) {
						if (histurn) {
								if (Application.systemLanguage == SystemLanguage.French) {
										GameObject.Find ("name").GetComponent<TextMesh> ().text = "C'est ton tour!";
								} else {
										GameObject.Find ("name").GetComponent<TextMesh> ().text = "Your turn!";
								}
								GameObject.Find ("name1").GetComponent<TextMesh> ().text = null;
						} else {
								if (Application.systemLanguage == SystemLanguage.French) {
										GameObject.Find ("name1").GetComponent<TextMesh> ().text = "C'est ton tour!";
								} else {
										GameObject.Find ("name1").GetComponent<TextMesh> ().text = "Your turn!";
								}
								GameObject.Find ("name").GetComponent<TextMesh> ().text = null;
						}
				}

				// Refreshes both score labels after each move so a point from Win shows right
				// away.
				GameObject.Find ("score1").GetComponent<TextMesh> ().text = score2.ToString ();
				GameObject.Find ("score").GetComponent<TextMesh> ().text = score1.ToString ();

		}


		public void Win (bool histurn)
		{
				
				// Set on every call, even one that adds no point, so the board stays locked and
				// Redo keeps fading in.
				won = true;
				// Only the first call of a round changes the result labels and the score.
				if (!done) {
						if (histurn) {
								if (Application.systemLanguage == SystemLanguage.French) {
										text1.GetComponent<TextMesh> ().text = "Vainqueur";
										text2.GetComponent<TextMesh> ().text = "Perdant";
								} else {
										text1.GetComponent<TextMesh> ().text = "Winner";
										text2.GetComponent<TextMesh> ().text = "Looser";
								}
								score1++;
						} else {
								if (Application.systemLanguage == SystemLanguage.French) {
										text1.GetComponent<TextMesh> ().text = "Perdant";
										text2.GetComponent<TextMesh> ().text = "Vainqueur";
								} else {
										text1.GetComponent<TextMesh> ().text = "Looser";
										text2.GetComponent<TextMesh> ().text = "Winner";
								}

								score2++;
								GameObject.Find ("score").GetComponent<TextMesh> ().text = score2.ToString ();
								
						}
						done = true;
				}



				// Turning off the cell colliders stops further taps on the decided board.
				foreach (GameObject cas in cases) {
						cas.collider.enabled = false;
				}

				// Makes Redo clickable; clicking it calls Reset on this script.
				GameObject.Find ("Redo").collider.enabled = true;
		}

		public void Reset ()
		{
				// Clearing done lets the next round's win score again.
				done = false;

				// Empties the board state, removes each mark sprite and makes each cell tapable
				// again, which also stops Update from seeing a full board.
				for (int i = 0; i<9; i++) {
						matrix [i] = 0;
						cases [i].GetComponent<SpriteRenderer> ().sprite = null;
						cases [i].GetComponent<caseScript> ().tapable = true;
				}

				GameObject.Find ("Redo").collider.enabled = false;

				foreach (GameObject cas in cases) {
						cas.collider.enabled = true;
				}



				// With won false, Update fades the Redo label back out.
				won = false;


				//le changement de nom des joueurs
				if (histurn) {
						// Shows the prompt for whoever's turn it is, since histurn still holds the
						// value left by the last move.
						if (Application.systemLanguage == SystemLanguage.French) {
								GameObject.Find ("name").GetComponent<TextMesh> ().text = "C'est ton tour!";
						} else {
								GameObject.Find ("name").GetComponent<TextMesh> ().text = "Your turn!";
						}
						GameObject.Find ("name1").GetComponent<TextMesh> ().text = null;
				} else {
						if (Application.systemLanguage == SystemLanguage.French) {
								GameObject.Find ("name1").GetComponent<TextMesh> ().text = "C'est ton tour!";
						} else {
								GameObject.Find ("name1").GetComponent<TextMesh> ().text = "Your turn!";
						}
						GameObject.Find ("name").GetComponent<TextMesh> ().text = null;
				}


		}
}
