using UnityEngine;

// the flip-book of the tiny bird, read by BIRDCONTROLLERadv
public class animateFlipAdv : animateFlip {
}
