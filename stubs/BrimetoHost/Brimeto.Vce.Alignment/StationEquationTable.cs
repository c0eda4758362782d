// Stand-in for the host application's station equation table: the station is the distance, until an equation restarts the count.
namespace Brimeto.Vce.Alignment
{
    public class StationEquationTable : IStationEquationTable
    {
        private readonly System.Collections.Generic.List<Brimeto.Vce.Alignment.Parameters.StationEquation> equations = new System.Collections.Generic.List<Brimeto.Vce.Alignment.Parameters.StationEquation>();

        public AlignmentStation DistanceToStation(double distance)
        {
            Brimeto.Vce.Alignment.Parameters.StationEquation last = null;
            foreach (var equation in equations)
                if (equation.Distance <= distance && (last == null || equation.Distance >= last.Distance))
                    last = equation;
            return new AlignmentStation(last == null ? distance : last.StationAhead + (distance - last.Distance), distance);
        }

        public void AppendStationEquation(Brimeto.Vce.Alignment.Parameters.StationEquation equation) => equations.Add(equation);

        public int Count => equations.Count;

        public void AppendStationEquation(double distance, double stationAhead) => AppendStationEquation(new Brimeto.Vce.Alignment.Parameters.StationEquation(distance, stationAhead));

        public Brimeto.Vce.Alignment.Parameters.StationEquation this[int index]
        {
            get
            {
                var equation = equations[index];
                double back = equation.Distance;
                Brimeto.Vce.Alignment.Parameters.StationEquation before = null;
                foreach (var other in equations)
                    if (other.Distance < equation.Distance && (before == null || other.Distance >= before.Distance))
                        before = other;
                if (before != null)
                    back = before.StationAhead + (equation.Distance - before.Distance);
                equation.Back = back;
                return equation;
            }
        }

        public double DistanceToEquation(int index) => equations[index].Distance;
    }
}
