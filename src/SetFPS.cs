/*
 * Sets the application's target frame rate to the inspector fps value on start.
 */
using UnityEngine;

	public class SetFPS : MonoBehaviour{
	   public int fps;
        void Start () {
       //ノーマル端末はここにFPS設定を記述
       Application.targetFrameRate =fps;
        }
 
 
        void Update(){
        }
       }
