RH_HELPCOMMAND_LINK( Line, line.htm)
