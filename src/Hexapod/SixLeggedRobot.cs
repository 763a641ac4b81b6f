/*
 * Keeps the hexapod's motion settings and a step counter. Each Update computes targets for step t,
 * derives speeds from the previous targets over the given interval, sends both over Bluetooth,
 * then saves the targets and advances t.
 */
namespace Hexapod
{
	class SixLeggedRobot
	{
        public int[] Shift = new int[3];
        public int[] Rotation = new int[3];
        public int speed = 0;
        public int gaitdirection = 0;
        public int stepheight = 20;
        public int gaitrotation = 0;
        public string gait = "None";
        public int stepsincycle = 200;

        private int t = 0;

        private int[] ZeroIntArray = new int[3];
        private double[] ZeroDoubleArray = new double[3];

        /// <summary>
        /// All zero before the first Update, so the first speeds are measured from zero.
        /// </summary>
        private CalculateAll.Servoarray oldpositions = CalculateAll.ZeroServoArray();
        private CalculateAll.Servoarray newpositions = CalculateAll.ZeroServoArray();

        private CalculateAll.Servoarray servospeeds = CalculateAll.ZeroServoArray();
		
        public void Update(int calculationinterval)
        {
            newpositions = CalculateAll.CalculateServoInputs(this.speed, this.gait, this.stepheight, this.gaitdirection,this.gaitrotation, this.Shift, this.Rotation, t);
            servospeeds = CalculateAll.CalculateServoSpeeds(oldpositions, newpositions, calculationinterval);
            Bluetooth.BluetoothFunctions.WriteServoPositionsandSpeeds(newpositions, servospeeds);
            oldpositions = newpositions;
            this.t += 1;
            // Wraps t with the stepsincycle field, which is separate from the speed-derived cycle
            // length used inside CalculateAll.
            this.t = this.t % this.stepsincycle;
      
        }

	}
}
