# Stand-in for the mod's ship list in an installed game: the ships that gravity does not affect.
# GravityFX Plugin Tool appends one lShips.append line a ship below.
lShips = []
