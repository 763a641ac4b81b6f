/*
 * Keeps the walking state of a six-legged body and turns it into servo commands, one Update call
 * at a time. Each Update ramps speed and turn rate toward their targets and derives the step
 * length. It also derives leg shifts and rotations that oppose the body's, and the head and tail
 * angles. It then updates every leg, the head and the tail, and sends the new positions with
 * speeds worked out from the change since the last call. The phase counter t advances once per
 * Update and wraps at the current gait's steps per cycle, so it picks the phase each leg and the
 * four-leg step shape use.
 */
using System;

namespace Hexapod
{
    class Body
    {
        public State currentstate = State.roamingfree;
        public GaitType gait;
        public int speed;
        public int speedtarget;
        public int speedacceleration;
        public int gaitdirection;
        public int steplength;
        public int gaitrotation;
        public int gaitrotationtarget;
        public int gaitrotationacceleration;
        /// <summary>
        /// Phase within the gait cycle, from 0 up to stepsincycle − 1. It is advanced and wrapped
        /// at the end of each Update.
        /// </summary>
        protected int t;
        /// <summary>
        /// Update sets this to 0 whenever speed and gaitrotation are both 0. Within Body, only the
        /// FourLeg branch sets it again, to 40.
        /// </summary>
        public int stepheight= 20;
        public int stepsincycle=6;

        public IntVector BodyShift = new IntVector(0, 0, 0);
        public IntVector BodyRotation = new IntVector(0, 0, 0);


        protected IntVector Legrotations = new IntVector(0, 0, 0);
        protected IntVector Legshift = new IntVector(0, 0, 0);

        public bool updated = false;

        public int rangeleft = 0;
        public int rangeright = 0;
        public bool headcentered = false;
        public int headswingsteps;
        
        /// <summary>
        /// Holds the positions sent by the previous Update. The first call measures its speeds
        /// against the array built with 6000.
        /// </summary>
        private ServoArray oldpositions = new ServoArray(6000);
        private ServoArray newpositions = new ServoArray(0);
        private ServoArray servospeeds = new ServoArray(10);
        private int[] ZeroIntArray = new int[3];
        private Double[] ZeroDoubleArray = new Double[3];

        public Leg[] legs;
        public HeadorTail head;
        public HeadorTail tail;

        /// <summary>
        /// Creates the six legs, each given its index 0 to 5, and the head and tail objects that
        /// Update drives.
        /// </summary>
        public Body()
        {
            this.legs = new Leg[6];
            
            for(int i = 0;i<6;i++)
            {
                legs[i] = new Leg(i);
            }
            this.head = new HeadorTail("Head", 30, 50);
            this.tail = new HeadorTail("Tail", 20, 10);
        }

        /// <summary>
        /// calculationinterval is the time allowed for this move; CalculateServoSpeeds divides each
        /// position change by a tenth of it.
        /// </summary>
        public void Update(int calculationinterval)
        {
            Accelerate();
            this.stepsincycle = Gait.Gaittostepsincycle(this.gait);
            this.steplength = Speedtosteplength(this.speed);
            // Legs take the opposite of the body rotation and shift, with the Z rotation cut to a
            // third. Integer division truncates, so a Z rotation of 10 gives −3 for the legs.
            Legrotations.X= - this.BodyRotation.X;
            Legrotations.Y = - this.BodyRotation.Y;
            Legrotations.Z = - this.BodyRotation.Z / 3;
            Legshift.X = -this.BodyShift.X;
            Legshift.Y = -this.BodyShift.Y;
            Legshift.Z = -this.BodyShift.Z;
            // Head and tail pan follow two thirds of the Z rotation in integer arithmetic, so 30
            // gives 20. Their tilt follows the X rotation directly.
            head.Angles.Pan = this.BodyRotation.Z *2/ 3;
            head.Angles.Tilt = this.BodyRotation.X;
            tail.Angles.Pan = this.BodyRotation.Z * 2 / 3;
            tail.Angles.Tilt = this.BodyRotation.X;
            head.Update();
            tail.Update();

            if (speed == 0 && gaitrotation == 0)
            {
                stepheight = 0;
            }
            // In the four-leg gait, legs 0 and 1 are held out of the walk at fixed coordinates.
            // Legs 2 and 3 are moved 70 along Y and 20 outward along X, opposite ways. A fixed
            // step length of 30 and step height of 40 replace the computed values.
            if (gait == GaitType.FourLeg)
            {
                legs[0].Coordinates.Z = -120;
                legs[0].Coordinates.Y = legs[0].HomePosition.Y;
                legs[0].Coordinates.X = legs[0].Offset.X;
                legs[0].walking = false;

                legs[1].Coordinates.Z = 0;
                legs[1].Coordinates.Y = legs[1].HomePosition.Y + 50;
                legs[1].Coordinates.X = legs[1].Offset.X;
                legs[1].walking = false;

                legs[2].Coordinates.Y = legs[2].HomePosition.Y + 70;
                legs[2].Coordinates.X = legs[2].HomePosition.X - 20;

                legs[3].Coordinates.Y = legs[3].HomePosition.Y + 70;
                legs[3].Coordinates.X = legs[3].HomePosition.X + 20;

                steplength = 30;
                stepheight = 40;

                int stepscale = 20;
                // Twenty entries indexed by t, so this gait's stepsincycle must keep t below 20.
                // At t = 8, 0.33 × 20 = 6.6, which rounds to an X step of 7.
                double[] stepshape = {1, 1, 1, 1, 1, 1, 1, 1, 0.33, -0.33, -1, -1, -1, -1, -1, -1, -1, -1, -0.33, 0.33};
                IntVector step = new IntVector(Convert.ToInt16(stepshape[t] * stepscale), 0, 0);
                IntVector Legshift2 = Legshift.Add(step);

                // Legs 0 and 1 get the plain shift, and legs 2 to 5 get the shift plus the step
                // shape.
                for (int i = 0; i < 2; i++)
                {
                    legs[i].Update(stepsincycle, gait, stepheight, steplength, gaitdirection,  gaitrotation,  Legshift, Legrotations, t);
                }
                for (int i = 2; i < 6; i++)
                {
                    legs[i].Update(stepsincycle, gait, stepheight, steplength, gaitdirection,  gaitrotation, Legshift2, Legrotations, t);
                }
            }
            else 
            {
                for (int i = 0; i < 6; i++)
                {
                    legs[i].Update(stepsincycle, gait, stepheight, steplength, gaitdirection,  gaitrotation, Legshift, Legrotations, t);
                }
            }
            for (int i = 0; i < 6; i++)
            {
                newpositions.Legs[i] = legs[i].ServoValues;
            }
            newpositions.Head = head.Values;
            newpositions.Tail = tail.Values;

            servospeeds = CalculateServoSpeeds(oldpositions, newpositions, calculationinterval);
            Bluetooth.BluetoothFunctions.WriteServoPositionsandSpeeds(newpositions, servospeeds);
            // The array just sent becomes the baseline for the next call's speeds.
            oldpositions = newpositions.Clone();
            t++;
            // Wraps with the stepsincycle read at the start of this call, so a change of gait
            // takes effect at the next call's wrap.
            t %= stepsincycle;
        }

        /// <summary>
        /// Moves speed and gaitrotation toward their targets by their accelerations, clamped so
        /// neither overshoots. With speed 40, target 50 and acceleration 15, speed becomes 55 and
        /// is clamped to 50. An acceleration of 0 leaves the value unchanged.
        /// </summary>
        void Accelerate()
        {
            if (speed < speedtarget)
            {
                speed += speedacceleration;
                if (speed > speedtarget) { speed = speedtarget; }
            }
            else if (speed > speedtarget)
            {
                speed -= speedacceleration;
                if (speed < speedtarget) { speed = speedtarget; }
            }
            if (gaitrotation < gaitrotationtarget)
            {
                gaitrotation += gaitrotationacceleration;
                if (gaitrotation > gaitrotationtarget) { gaitrotation = gaitrotationtarget; }
            }
            else if (gaitrotation > gaitrotationtarget)
            {
                gaitrotation -= gaitrotationacceleration;
                if (gaitrotation < gaitrotationtarget) { gaitrotation = gaitrotationtarget; }
            }
        }

        /// <summary>
        /// Scales speed linearly to at most 45 at speed 100, using integer division: speed 50 gives
        /// 2250 / 100 = 22.
        /// </summary>
        private static int Speedtosteplength(int speed)
        {
            int maxsteplength = 45;
            int steplength = maxsteplength * speed / 100;
            return steplength;
        }
        /// <summary>
        /// Divides each joint's absolute change by time / 10, so an interval of 100 and a change of
        /// 500 give 50. An interval under 10 makes the divisor 0, and a new ServoArray() is
        /// returned instead of any quotient.
        /// </summary>
        public static ServoArray CalculateServoSpeeds(ServoArray oldpositions, ServoArray newpositions, int time)
        {
            time = time / 10;
            if (time == 0) { return new ServoArray(); }
            ServoArray speeds = new ServoArray();
            for (int i = 0; i < 6; i++)
            {
                speeds.Legs[i].Coxa = Math.Abs(newpositions.Legs[i].Coxa - oldpositions.Legs[i].Coxa) / time;
                speeds.Legs[i].Femur = Math.Abs(newpositions.Legs[i].Femur - oldpositions.Legs[i].Femur) / time;
                speeds.Legs[i].Tibia = Math.Abs(newpositions.Legs[i].Tibia - oldpositions.Legs[i].Tibia) / time;
            }
            speeds.Head.Pan = Math.Abs(newpositions.Head.Pan - oldpositions.Head.Pan) / time;
            speeds.Tail.Tilt = Math.Abs(newpositions.Tail.Tilt - oldpositions.Tail.Tilt) / time;
            speeds.Head.Aux = Math.Abs(newpositions.Head.Aux - oldpositions.Head.Aux) / time;
            speeds.Tail.Pan = Math.Abs(newpositions.Tail.Pan - oldpositions.Tail.Pan) / time;
            speeds.Head.Tilt = Math.Abs(newpositions.Head.Tilt - oldpositions.Head.Tilt) / time;
            speeds.Tail.Aux = Math.Abs(newpositions.Tail.Aux - oldpositions.Tail.Aux) / time;

            return speeds;
        }
    }
}
